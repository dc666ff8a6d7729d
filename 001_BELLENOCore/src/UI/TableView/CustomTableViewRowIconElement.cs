/*
 * Declares an icon cell that adds a serialized Image and a Func<Sprite> delegate to the base row
 * element.
 */
using Il2CppDummyDll;
using System;
using UnityEngine;
using UnityEngine.UI;
namespace BELLENO.Core.UI.TableView
{
	public class CustomTableViewRowIconElement : CustomTableViewRowElement
	{
		[SerializeField]
		private Image _icon;

		public Func<Sprite> OnGetValue;

		public void SetValue(Sprite value)
		{
		}

		public override void OnUpdate()
		{
		}
	}
}
