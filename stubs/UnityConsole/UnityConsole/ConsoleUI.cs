// Stand-in for the runtime console's ConsoleUI component, not the real one: only the members this project calls.
using System;
using UnityEngine;

namespace UnityConsole
{
	/// <summary>The console window: nothing is drawn; it tells listeners when it is opened or closed.</summary>
	public class ConsoleUI : MonoBehaviour
	{
		public bool UseAlternateAnchorPixel = true;
		public int OverrideFontWidth;

		public event Action<bool> OnToggleConsole;

		private void OnEnable()
		{
			OnToggleConsole?.Invoke(true);
		}

		private void OnDisable()
		{
			OnToggleConsole?.Invoke(false);
		}
	}
}
