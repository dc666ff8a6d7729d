/*
 * Navigation focus for input fields, overriding Select and PrimaryPress from UINavigationFocus.
 */
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	public class UIInputFieldNavigationFocus : UINavigationFocus
	{
		public override void Select()
		{
		}

		public override void PrimaryPress()
		{
		}
	}
}
