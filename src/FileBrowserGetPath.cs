using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SimpleFileBrowser;
using UnityEngine.UI;

/// <summary>
/// Opens a text-file load or save dialog, stores the outcome in path and success, then raises
/// OnFileBrowserListener when the dialog closes.
/// </summary>
public class FileBrowserGetPath : MonoBehaviour
{
	#region Delegate Declaration
	public delegate void OnFileBrowserCallback();
	#endregion

	#region Public_Variable                
	public string path;
	public bool success;
	#endregion

	#region Private_Variable
	#endregion

	#region Event
	public event OnFileBrowserCallback OnFileBrowserListener;
	#endregion

	#region Public_Property        
	#endregion

	#region Private_Property    
	#endregion

	#region Built_In_Functions
	void Start()
    {
		FileBrowser.SetFilters( false, new FileBrowser.Filter( "Text Files", ".txt"));
		FileBrowser.SetDefaultFilter( ".txt" );

		FileBrowser.AddQuickLink( "Users", "C:\\Users", null );
		
	}
	#endregion

	#region Public_Functions
	public void LoadBrowser(string initialPath = null)
    {
		// Cleared before the dialog opens, so a cancelled dialog leaves an empty path and success
		// false instead of the previous choice.
		path = "";
		success = false;
		StartCoroutine(ShowLoadDialogCoroutine(initialPath));
	}

	public void SaveBrowser(string initialPath = null)
    {
		success = false;
		path = "";
		StartCoroutine( ShowSaveDialogCoroutine(initialPath) );
	}

	#endregion

	#region Private_Functions
	IEnumerator ShowLoadDialogCoroutine(string initialPath = null)
	{
		// Show a load file dialog and wait for a response from user
		// Load file/folder: file, Allow multiple selection: false
		// Initial path: initialPath
		// Title: "Load File", Submit button text: "Load"
		// Yield execution of this coroutine until user Loads or Cancels the dialog
		Debug.Log(initialPath);
		yield return FileBrowser.WaitForLoadDialog(false, false, initialPath, "Load File", "Load");

		// Dialog is closed
		// Print whether the user has selected some files or cancelled the operation (Result is empty)
		Debug.Log(FileBrowser.Success);
		success = FileBrowser.Success;
		if (FileBrowser.Success)
        {
			for (int i = 0; i < FileBrowser.Result.Length; i++)
            {
				// The loop overwrites path on each pass, so only the last entry of Result is kept.
				// With multiple selection off, that is the single chosen file.
				path = FileBrowser.Result[i];
				Debug.Log(FileBrowser.Result[i]);
			}
		}
		// Fires on cancel as well as on confirm, so subscribers must check success before using
		// path.
		OnFileBrowserListener?.Invoke();
	}

	IEnumerator ShowSaveDialogCoroutine(string initialPath = null)
	{
		// Show a save file dialog and wait for a response from user
		// Save file/folder: file, Allow multiple selection: false
		// Initial path: initialPath
		// Title: "Save File", Submit button text: "Save"
		// Yield execution of this coroutine until user Saves or Cancels the dialog
		Debug.Log(initialPath);
		yield return FileBrowser.WaitForSaveDialog(false, false, initialPath, "Save File", "Save");

		// Dialog is closed
		// Print whether the user has selected some files or cancelled the operation (Result is empty)
		success = FileBrowser.Success;
		Debug.Log(FileBrowser.Success);
		if (FileBrowser.Success)
		{
			for (int i = 0; i < FileBrowser.Result.Length; i++)
			{
				path = FileBrowser.Result[i];
				Debug.Log(FileBrowser.Result[i]);
			}
			// Both branches notify subscribers, and success tells them which outcome occurred.
			OnFileBrowserListener?.Invoke();
		}
		else
		{
			OnFileBrowserListener?.Invoke();
		}
	}
	#endregion
}
