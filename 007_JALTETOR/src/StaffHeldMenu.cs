/*
 * Object-anchored in-world menu with a serialized text and background image that leaves other
 * menus open; OpenMenu takes a message and a warning flag.
 */
using BELLENO.Core;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class StaffHeldMenu : InWorldMenuObject
	{
		[SerializeField] private TMPro.TMP_Text _text;
		[SerializeField] private Image _backgroundImage;
		public override bool ShouldCloseOtherMenus => false;
		
		public void OpenMenu(string message, bool warning)
		{
		}

		protected override Vector3 GetMenuPosition() => default;
	}
}
