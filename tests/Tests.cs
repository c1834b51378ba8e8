/*
 * Drives FileBrowserGetPath's load and save dialogs with scripted console input. The tests check
 * that a chosen file sets success and path, that a later cancel clears them, and that the listener
 * fires once per dialog; another test checks that clicking a path item passes its path on.
 */
using System;
using System.IO;
using SimpleFileBrowser;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own temporary folder.
	/// </summary>
	private readonly string mFolder = Directory.CreateTempSubdirectory().FullName;
	private int mRaised;

	private FileBrowserGetPath Browser( string input )
	{
		// The dialog reads its answers from the console, one line per answer.
		Console.SetIn( new StringReader( input ) );
		FileBrowserGetPath browser = new GameObject().AddComponent<FileBrowserGetPath>();
		browser.OnFileBrowserListener += () => mRaised++;
		return browser;
	}

	[Fact]
	public void LoadGivesTheChosenFileAndACancelAfterItClearsIt()
	{
		File.WriteAllText( Path.Combine( mFolder, "a.txt" ), "" );
		// The first dialog takes a.txt, which was written beforehand because loading needs an
		// existing file; the second dialog reads the empty line and cancels.
		FileBrowserGetPath browser = Browser( "a.txt\n\n" );
		browser.LoadBrowser( mFolder );
		Assert.True( browser.success );
		Assert.Equal( Path.Combine( mFolder, "a.txt" ), browser.path );
		browser.LoadBrowser( mFolder );
		Assert.False( browser.success );
		Assert.Equal( "", browser.path );
		Assert.Equal( 2, mRaised );
	}

	[Fact]
	public void SaveGivesTheNewFileAndACancelAfterItClearsIt()
	{
		// Saving accepts a name with no file behind it; the second dialog finds no more input,
		// which also cancels.
		FileBrowserGetPath browser = Browser( "c.txt\n" );
		browser.SaveBrowser( mFolder );
		Assert.True( browser.success );
		Assert.Equal( Path.Combine( mFolder, "c.txt" ), browser.path );
		browser.SaveBrowser( mFolder );
		Assert.False( browser.success );
		Assert.Equal( "", browser.path );
		Assert.Equal( 2, mRaised );
	}

	[Fact]
	public void PathItemShowsItsLabelAndHandsOnItsPathWhenClicked()
	{
		GameObject itemObject = new GameObject();
		Button button = itemObject.AddComponent<Button>();
		FileBrowserPathItem item = itemObject.AddComponent<FileBrowserPathItem>();
		item.mText = itemObject.AddComponent<Text>();
		string clicked = null;
		item.EventClicked += path => clicked = path;
		item.Setup( "docs", mFolder );
		button.onClick.Invoke();
		Assert.Equal( "docs", item.mText.text );
		Assert.Equal( mFolder, clicked );
	}
}
