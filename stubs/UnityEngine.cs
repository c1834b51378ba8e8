// Stand-in for the Unity engine: only the members this project calls, doing the engine's part for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Sprite { }

	public class RequireComponent : Attribute
	{
		public RequireComponent( Type type ) { }
	}

	public static class Debug
	{
		public static void Log( object message ) { Console.WriteLine( message ); }
	}

	public class GameObject
	{
		private readonly List<Component> mComponents = new List<Component>();

		// Adds the component, then calls its Awake and its Start, as the engine does.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			mComponents.Add( component );
			foreach( string name in new[] { "Awake", "Start" } )
			{
				typeof( T ).GetMethod( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic )?.Invoke( component, null );
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)mComponents.Find( c => c is T );
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine to its end, and each routine it yields within it.
		public void StartCoroutine( IEnumerator routine )
		{
			while( routine.MoveNext() )
			{
				if( routine.Current is IEnumerator nested ) { StartCoroutine( nested ); }
			}
		}
	}
}

namespace UnityEngine.EventSystems { }

namespace UnityEngine.UI
{
	public class ButtonClickedEvent
	{
		private Action mListeners;

		public void AddListener( Action call ) { mListeners += call; }

		public void Invoke() { mListeners?.Invoke(); }
	}

	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}
}
