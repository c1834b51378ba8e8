// The start: plays the Unity engine's part, joining the two scripts as a scene would and delivering the click.
using System;
using System.IO;
using SimpleFileBrowser;
using UnityEngine;
using UnityEngine.UI;

if( args.Length == 0 || args[0] != "load" && args[0] != "save" )
{
	Console.WriteLine( "usage: load|save [folder]" );
	return;
}

FileBrowserGetPath browser = new GameObject().AddComponent<FileBrowserGetPath>();
browser.OnFileBrowserListener += () => Console.WriteLine( "success " + browser.success + ", path " + browser.path );

GameObject itemObject = new GameObject();
Button button = itemObject.AddComponent<Button>();
FileBrowserPathItem item = itemObject.AddComponent<FileBrowserPathItem>();
item.mText = itemObject.AddComponent<Text>();
DirectoryInfo folder = new DirectoryInfo( args.Length > 1 ? args[1] : "." );
item.Setup( folder.Name, folder.FullName );
item.EventClicked += path =>
{
	if( args[0] == "load" ) { browser.LoadBrowser( path ); }
	else { browser.SaveBrowser( path ); }
};

button.onClick.Invoke();
