/*
 * Declares a text cell holding a serialized TextMeshPro text and a Func<string> delegate,
 * overriding the base OnUpdate and Compare members.
 */
using Il2CppDummyDll;
using System;
using TMPro;
using UnityEngine;
namespace BELLENO.Core.UI.TableView
{
	public class CustomTableViewRowTextElement : CustomTableViewRowElement
	{
		[SerializeField]
		protected TMP_Text _text;

		public Func<string> OnGetValue;

		public void SetValue(string value)
		{
		}

		public override void OnUpdate()
		{
		}

		public override int Compare(CustomTableViewRowElement otherIn)
		{
			return default(int);
		}
	}
}
