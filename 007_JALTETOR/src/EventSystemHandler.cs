using UnityEngine;
using UnityEngine.EventSystems;

namespace JALTETOR
{
	/// <summary>
	/// Keeps track of the focused UI object and hands focus to the event system.
	/// </summary>
	public class EventSystemHandler
	{
		public static EventSystemHandler Instance { get; } = new EventSystemHandler();

		/// <summary>
		/// The object that held focus last.
		/// </summary>
		public GameObject lastFocussedObject { get; private set; }

		public void SetCurrent(GameObject focusObject, bool remember)
		{
			if (EventSystem.current != null)
				EventSystem.current.SetSelectedGameObject(focusObject);
			if (remember)
				lastFocussedObject = focusObject;
		}
	}
}
