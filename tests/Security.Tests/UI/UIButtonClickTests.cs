using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>
	/// A click or a submit that the event system sends to a UIButton raises the button's click
	/// listeners, while the button can be pressed.
	/// </summary>
	public class UIButtonClickTests
	{
		[Fact]
		public void ClickAndSubmitRaiseTheListenersOfAnInteractableButton()
		{
			var button = new GameObject("Button").AddComponent<UIButton>();
			button.interactable = true;
			int clicks = 0, submits = 0;
			System.Action onClick = () => clicks++;
			button.onClick.AddListener(onClick);
			button.SubmitCallback = () => submits++;

			Assert.True(ExecuteEvents.Execute(button.gameObject, new PointerEventData(null) { button = PointerEventData.InputButton.Left }, ExecuteEvents.pointerClickHandler));
			ExecuteEvents.Execute(button.gameObject, new BaseEventData(null), ExecuteEvents.submitHandler);
			Assert.Equal(2, clicks);
			Assert.Equal(1, submits);

			button.interactable = false;
			ExecuteEvents.Execute(button.gameObject, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
			button.interactable = true;
			button.onClick.RemoveListener(onClick);
			ExecuteEvents.Execute(button.gameObject, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
			Assert.Equal(2, clicks);

			Object.Destroy(button.gameObject);
		}
	}
}
