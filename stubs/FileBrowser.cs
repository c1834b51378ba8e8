// Stand-in for the SimpleFileBrowser dialog asset: a console dialog, with only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SimpleFileBrowser
{
	public static class FileBrowser
	{
		public class Filter
		{
			public readonly string extension;

			public Filter( string name, string extension ) { this.extension = extension; }
		}

		public static bool Success { get; private set; }
		public static string[] Result { get; private set; }

		private static Filter[] mFilters = new Filter[0];
		private static Filter mDefaultFilter;
		private static readonly Dictionary<string, string> mQuickLinks = new Dictionary<string, string>();

		/// <summary>
		/// The showAllFilesFilter argument is ignored here, so no all-files entry is added, unlike
		/// the real dialog.
		/// </summary>
		public static void SetFilters( bool showAllFilesFilter, params Filter[] filters )
		{
			mFilters = filters;
		}

		public static void SetDefaultFilter( string extension )
		{
			mDefaultFilter = Array.Find( mFilters, f => f.extension == extension );
		}

		public static void AddQuickLink( string name, string path, Sprite icon )
		{
			mQuickLinks[name] = path;
		}

		/// <summary>
		/// folderMode and allowMultiSelection are ignored in this stub, which only ever picks a
		/// single file, unlike the real dialog.
		/// </summary>
		public static IEnumerator WaitForLoadDialog( bool folderMode, bool allowMultiSelection, string initialPath, string title, string loadButtonText )
		{
			return ShowDialog( true, initialPath, title, loadButtonText );
		}

		public static IEnumerator WaitForSaveDialog( bool folderMode, bool allowMultiSelection, string initialPath, string title, string saveButtonText )
		{
			return ShowDialog( false, initialPath, title, saveButtonText );
		}

		// Lists the folder, then reads a file name; an empty line or the end of input cancels.
		private static IEnumerator ShowDialog( bool load, string initialPath, string title, string buttonText )
		{
			string folder = Path.GetFullPath( initialPath ?? Directory.GetCurrentDirectory() );
			Console.WriteLine( title + ": " + folder );
			foreach( var link in mQuickLinks )
			{
				if( Directory.Exists( link.Value ) ) { Console.WriteLine( link.Key + ": " + link.Value ); }
			}
			foreach( string file in Directory.GetFiles( folder, "*" + mDefaultFilter?.extension ) )
			{
				Console.WriteLine( "  " + Path.GetFileName( file ) );
			}
			Success = false;
			Console.Write( buttonText + ": " );
			for( string name; !string.IsNullOrEmpty( name = Console.ReadLine() ); )
			{
				string file = Path.GetFullPath( Path.Combine( folder, name ) );
				if( !load || File.Exists( file ) )
				{
					Success = true;
					Result  = new[] { file };
					yield break;
				}
				Console.Write( "No such file. " + buttonText + ": " );
			}
		}
	}
}
