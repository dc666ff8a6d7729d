/*
 * Tests MessageQueuePopup through queues made by Create. Each test saves the current queue first
 * and restores it in finally through the property's setter, by reflection. The tests set the
 * in-level and during-loading flags by hand to act out leaving one level and entering the next.
 * Messages that need an on-screen widget get a MessagePopupUI on a throwaway GameObject.
 */
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A message that persists during loads, queued while a level is left, is kept and shown in the next level.
	/// </summary>
	public class MessageQueuePopupTests
	{
		[Fact]
		public void AMessageQueuedWhileLeavingALevelIsShownInTheNext()
		{
			MessageQueuePopup previous = MessageQueuePopup.CurrentMessageQueue;
			var widget = new GameObject("Popup");
			try
			{
				MessageQueuePopup queue = MessageQueuePopup.Create();
				queue.SetInLevel(true);
				queue.SetDuringLoading(true);
				var message = new MessagePopup();
				message.SetDefinition(new MessagePopup2ButtonDefinition { headerText = "Carried", ShouldPersist = true });
				message.UIInstance = widget.AddComponent<MessagePopupUI>();
				queue.Push(message);
				// Both flags are cleared, as they are between levels, while the persisting message
				// waits in the queue.
				queue.SetInLevel(false);
				queue.SetDuringLoading(false);

				// Entering the next level and running one OnUpdate must make the carried message
				// the current one.
				queue.SetInLevel(true);
				queue.OnUpdate();
				Assert.Same(message, queue.CurrentMessage);
			}
			finally
			{
				// The game's own queue stays the current one for the other tests.
				typeof(MessageQueuePopup).GetProperty(nameof(MessageQueuePopup.CurrentMessageQueue)).SetValue(null, previous);
				Object.Destroy(widget);
			}
		}

		[Fact]
		public void AMessageKeptThroughALoadStaysOnScreenOnceTheLevelsWidgetIsGone()
		{
			MessageQueuePopup previous = MessageQueuePopup.CurrentMessageQueue;
			var widget = new GameObject("Popup");
			MessagePopup message = new MessagePopup();
			try
			{
				MessageQueuePopup queue = MessageQueuePopup.Create();
				queue.SetInLevel(true);
				message.SetDefinition(new MessagePopupDefinition { headerText = "Kept", persist = true });
				message.UIInstance = widget.AddComponent<MessagePopupUI>();
				queue.Push(message);
				queue.SetDuringLoading(true);
				queue.SetDuringLoading(false);

				// DestroyImmediate removes the widget now rather than at the end of the frame, so
				// it is already gone when HasVisibleMessages runs.
				Object.DestroyImmediate(widget);
				Assert.True(queue.HasVisibleMessages());
			}
			finally
			{
				typeof(MessageQueuePopup).GetProperty(nameof(MessageQueuePopup.CurrentMessageQueue)).SetValue(null, previous);
				// Checked first because the widget holding the UI may already have been destroyed.
				if (message.UIInstance != null) Object.Destroy(message.UIInstance.gameObject);
			}
		}

		[Fact]
		public void ClosingAQueuedMessageLeavesTheOneOnScreen()
		{
			MessageQueuePopup previous = MessageQueuePopup.CurrentMessageQueue;
			try
			{
				MessageQueuePopup queue = MessageQueuePopup.Create();
				var shown = new MessagePopup();
				shown.SetDefinition(new MessagePopupDefinition { headerText = "Shown" });
				var queued = new MessagePopup();
				queued.SetDefinition(new MessagePopupDefinition { headerText = "Queued" });
				queue.Push(shown);
				queue.Push(queued);

				// Closing the second, still-queued message must not dismiss the first one, which
				// is on screen.
				queue.Close(queued);
				Assert.Same(shown, queue.CurrentMessage);
			}
			finally
			{
				typeof(MessageQueuePopup).GetProperty(nameof(MessageQueuePopup.CurrentMessageQueue)).SetValue(null, previous);
			}
		}
	}
}
