namespace BELLENO.Core.Utils
{
	using System;

	using UnityEngine;

	public static partial class DebugWindowManager
	{
		/// <summary>
		/// Sets the manager up for a run of the app: it starts with no window.
		/// </summary>
		public static void SetupWindows()
		{
			_windows.Clear();
		}

		/// <summary>
		/// The editor's gizmo pass; the windows draw only in the game view, so they add no gizmos.
		/// </summary>
		public static void DrawGizmos()
		{
		}

		public partial class DebugWindow
		{
			/// <summary>
			/// A new window is shown at once, numbered after the windows made before it, at the given
			/// size (300 x 400 without one).
			/// </summary>
			public DebugWindow(string title, Action<DebugWindow> funcDisplay, Action funcClose, Vector2? defaultDimension = null)
			{
				_title = title;
				_funcDisplay = funcDisplay;
				_funcClose = funcClose;
				_windowID = _windowCount++;
				Vector2 dimension = defaultDimension ?? new Vector2(300.0f, 400.0f);
				_windowRect = new Rect(0.0f, 0.0f, dimension.x, dimension.y);
				_windowHeight = dimension.y;
				Enabled = true;
			}

			// The table a display function draws: cells of the current line, one per column.
			readonly System.Collections.Generic.List<string> _lineCells = new System.Collections.Generic.List<string>();
			bool _columnIsHeader;

			/// <summary>
			/// The line of the table being drawn; line 0 is the header row.
			/// </summary>
			public int CurrentLine { get; private set; }

			/// <summary>
			/// Writes the content into the current column of the current line, tinted when a colour is given.
			/// </summary>
			public void Draw(object content, Color? color = null)
			{
				if ( _columnIsHeader )
				{
					return;
				}

				string cellText = content?.ToString() ?? string.Empty;
				if ( color.HasValue )
				{
					cellText = $"<color=#{ColorUtility.ToHtmlStringRGBA(color.Value)}>{cellText}</color>";
				}

				if ( _lineCells.Count == 0 )
				{
					_lineCells.Add(cellText);
				}
				else
				{
					_lineCells[_lineCells.Count - 1] += cellText;
				}
			}

			/// <summary>
			/// Same as Draw; the column flag is kept for the layouts that fill the column.
			/// </summary>
			public void DrawTextInColumn(string text, bool fillColumn, Color? color = null)
			{
				Draw(text, color);
			}

			/// <summary>
			/// Starts the next column, width pixels wide; on the header line it holds the column name
			/// and the draws into it are skipped.
			/// </summary>
			public void NextColumn(int width, string name, bool header)
			{
				if ( _lineCells.Count == 0 )
				{
					_lineCells.Add(string.Empty);
				}
				// Cells are padded to about one character per 7 pixels, so columns line up in a fixed font.
				int chars = Math.Max(1, width / 7);
				_lineCells.Add(header ? name : string.Empty);
				_lineCells[_lineCells.Count - 2] = _lineCells[_lineCells.Count - 2].PadRight(chars);
				_columnIsHeader = header;
			}

			/// <summary>
			/// Ends the current line of the table: writes it out and moves to the next line.
			/// </summary>
			public void StepLayoutVertical()
			{
				Text(string.Join(" ", _lineCells));
				_lineCells.Clear();
				_columnIsHeader = false;
				CurrentLine++;
			}

			public void HorizontalLine()
			{
				Text(new string('-', Math.Max(1, (int)(_windowRect.width / 7.0f))));
			}

			/// <summary>
			/// Two buttons side by side; each runs its action when clicked.
			/// </summary>
			public void ButtonPair(Action leftAction, string leftLabel, Action rightAction, string rightLabel)
			{
				if ( Button(leftLabel) )
				{
					leftAction?.Invoke();
				}
				if ( Button(rightLabel) )
				{
					rightAction?.Invoke();
				}
			}
		}
	}
}
