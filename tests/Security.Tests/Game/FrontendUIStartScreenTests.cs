/*
 * Opens the start screen with a keyboard present and checks that the keyboard-and-mouse prompt is
 * active and the controller prompt is not. The global ControllerDisplay is replaced with a fresh
 * one and restored in finally, so later tests see the original.
 */
using JALTETOR;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The start screen's key prompt follows the device its key is bound to.</summary>
	public class FrontendUIStartScreenTests
	{
		[Fact]
		public void WithAKeyboardTheStartScreenShowsTheKeyboardPrompt()
		{
			ControllerDisplay previous = InstanceFinder.ControllerDisplay;
			var screenObject = new GameObject("StartScreen");
			try
			{
				InstanceFinder.ControllerDisplay = new ControllerDisplay();
				if (Keyboard.current == null)
					InputSystem.AddDevice<Keyboard>();
				FrontendUIStartScreen screen = screenObject.AddComponent<FrontendUIStartScreen>();
				screen._anyKeyController = new GameObject("AnyKeyController");
				screen._anyKeyKBM = new GameObject("AnyKeyKBM");

				screen.OpenMenu();

				Assert.True(screen._anyKeyKBM.activeSelf);
				Assert.False(screen._anyKeyController.activeSelf);
			}
			finally
			{
				InstanceFinder.ControllerDisplay = previous;
				Object.Destroy(screenObject);
			}
		}
	}
}
