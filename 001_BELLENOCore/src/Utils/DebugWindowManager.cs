/*
 * Keeps one DebugWindow per title in a static dictionary, so asking for a title again reuses the
 * existing window. The first request creates the window; later requests only set its Enabled flag
 * back to true, and the display callback they pass is not stored. Clear hides every window without
 * removing any, so each keeps its state until it is shown again. DebugWindow wraps GUILayout calls
 * in its own styles for the display callbacks to use.
 */
namespace BELLENO.Core.Utils
{
	using System;
	using System.Text;
	using System.Collections.Generic;

	using UnityEngine;
	
	public static partial class DebugWindowManager
	{
		static Dictionary<string, DebugWindow> _windows = new Dictionary<string, DebugWindow>();
		
		public static void ShowWindow(string titleID, Action<DebugWindow> funcDisplay)
		{
			DebugWindow debugWindow = null;
			
			if ( _windows.TryGetValue(titleID, out debugWindow) == false )
			{
				// Windows opened here get a close action that does nothing.
				debugWindow = new DebugWindow(titleID, funcDisplay, () => { });
				
				_windows.Add(titleID, debugWindow);
			}
			else
			{
				debugWindow.Enabled = true;
			}
		}

		static void ShowWindowInternal(string titleID, Action<DebugWindow> funcDisplay, Action funcClose, Vector2? defaultDimension = null )
		{
			DebugWindow debugWindow = null;

			// Follows the same create-or-enable rule as ShowWindow, but takes a caller-chosen
			// close action and an optional default size; both apply only when the window is
			// created.
			switch ( _windows.TryGetValue(titleID, out debugWindow) )
			{
			case false:
				// Show debug window by creating a new one.
				{
					debugWindow = new DebugWindow(titleID, funcDisplay, funcClose, defaultDimension);
					
					_windows.Add(titleID, debugWindow);
				}
				break;
			case true:
            // Show debug window by updating the window's enabled flag.
            {
					debugWindow.Enabled = true;
				}
				break;
			}
        }
		
		public static void Clear()
		{
			foreach ( KeyValuePair<string, DebugWindow> value in _windows )
			{
				// Windows are only disabled, never removed, so the next ShowWindow for the same
				// title reuses the same object.
				value.Value.Enabled = false;
			}
		}
		
		public partial class DebugWindow
		{
			string    _title;
			int       _windowID;
	        bool      _collapsed;
			Action<DebugWindow> _funcDisplay;
			Action    _funcClose;

			bool     _resizingWindow;
			Vector2  _scrollPosition;
	        Rect     _windowRect;
	        float    _windowHeight;
			GUIStyle _labelStyle;
			GUIStyle _toggleStyle;
			GUIStyle _scrollViewStyle;
			GUIStyle _highlightedButton;
			
			Texture2D _scrollViewBackground;
			Color     _scrollViewBackgroundColor;
			Texture2D _buttonHighlight;
			Color     _buttonHighlightColor;
			
			static int       _windowCount;
	        StringBuilder      _stringBuilder = new StringBuilder();
	        public bool       Enabled { get; set; }
	        public GUIStyle LabelStyle
			{
				get
				{
					return _labelStyle;
				}
			}
		
			public void Text(string text)
			{
				GUILayout.Label(text, _labelStyle);
            }

			public bool Toggle(string label, bool value)
			{
				return GUILayout.Toggle(value, label, _toggleStyle);
			}
			
			public bool Button(string label, bool highlight = false)
			{
				// Highlighted buttons use _highlightedButton and the rest use the default skin's
				// button; either way the result is true only on the pass where the button was
				// clicked.
				bool value;
				
				if ( highlight )
				{
					value = GUILayout.Button(label, _highlightedButton);
				}
				else
				{
					value = GUILayout.Button(label);
				}
				
				return value;
			}

			public bool DisplayExpendableHeader(DebugVarBool debugVar, string text)
			{
				bool expand = debugVar.Value;
				DisplayExpendableHeader(ref expand, text);

				// Writes back only when a click changed the state, so the variable's setter runs
				// only on a real toggle.
				if ( expand != debugVar.Value )
				{
					debugVar.Value = expand;
				}

				return expand;
			}

			public bool DisplayExpendableHeader(ref bool expand, string text)
			{
				string expandText;
				// The button shows "-" while expanded and "+" while collapsed; a click flips
				// expand, and the caller sees the new state from the same call.
				if ( expand == true )
				{
					expandText = "-";
				}
				else
				{
					expandText = "+";
				}

				if ( Button(expandText) )
				{
					expand = !expand;
				}

				Text(text);

				return expand;
			}
		}
	}
}
