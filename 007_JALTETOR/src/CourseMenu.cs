using JALTETOR.UI;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The course menu, loaded on demand; it listens to its inputs only while shown.
	/// </summary>
	public class CourseMenu : AsyncMenuHandle, GraphicElement
	{
		public bool ListenersSet { get; private set; }

		public bool IsGamepadMenu { get; private set; }

		public Transform transform => Menu != null ? Menu.transform : null;

		public void SetupListeners()
		{
			ListenersSet = true;
		}

		public void RemoveListeners()
		{
			ListenersSet = false;
		}

		public void GamepadMenu(bool gamepad)
		{
			IsGamepadMenu = gamepad;
		}
	}
}
