using UnityEngine;
using UnityEngine.EventSystems;

namespace JALTETOR
{
	public partial class BuildMenuUI
	{
		/// <summary>
		/// The menu's button that held the selection when navigation last ran; null before.
		/// </summary>
		private GameObject SelectedButton;

		/// <summary>
		/// Remembers the selected object while it is one of this menu's.
		/// </summary>
		private void UpdateNavigation()
		{
			GameObject selected = EventSystem.current != null ? EventSystem.current.currentSelectedGameObject : null;
			if (selected != null && selected.transform.IsChildOf(transform))
			{
				SelectedButton = selected;
			}
		}

		private void DoClose()
		{
			CloseMenu();
		}
	}
}
