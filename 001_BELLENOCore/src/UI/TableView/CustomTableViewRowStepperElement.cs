/*
 * Declares a text cell with added serialized increment and decrement UIButtons and public Action
 * properties, plus Unity's OnEnable and OnDisable callbacks.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
namespace BELLENO.Core.UI.TableView
{
	public class CustomTableViewRowStepperElement : CustomTableViewRowTextElement
	{
		[SerializeField]
		protected UIButton _buttonIncrement;

		[SerializeField]
		protected UIButton _buttonDecrement;

		public Action OnIncrement { get; set; }

		public Action OnDecrement { get; set; }

		private void OnEnable()
		{
		}

		private void OnDisable()
		{
		}
	}
}
