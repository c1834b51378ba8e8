/*
 * A clickable path entry that shows a label and, when its Button is clicked, raises EventClicked
 * with the stored path.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace SimpleFileBrowser
{
	[RequireComponent( typeof( Button ) )]
	public class FileBrowserPathItem : MonoBehaviour
	{
		public delegate void Callback( string aValue );

		// Executed when the folder is selected
		public event Callback EventClicked;

		/// <summary>
		/// Empty until Setup runs, so an earlier click reports an empty string.
		/// </summary>
		public string mPath = "";

		private Button mButton;
		public Text mText;


		private void Awake()
		{
			mButton = GetComponent<Button>();
			if( mButton != null ) { mButton.onClick.AddListener( OnClick ); }
		}

		public void Setup( string aText, string aPath )
		{
			mText.text = aText;
			mPath      = aPath;
		}

		// Executed when clicked
		private void OnClick()
		{
			// With no subscribers, the click does nothing.
			EventClicked?.Invoke( mPath );
		}
	}
}
