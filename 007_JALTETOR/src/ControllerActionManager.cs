using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The menu actions of the controller released this frame; the input layer records them and
	/// clears them each frame.
	/// </summary>
	public class ControllerActionManager
	{
		public static ControllerActionManager Instance { get; } = new ControllerActionManager();

		public readonly HashSet<HubMenuInputPrompt.EButtonType> ReleasedThisFrame = new HashSet<HubMenuInputPrompt.EButtonType>();

		public bool GetMenuActionReleased(HubMenuInputPrompt.EButtonType buttonType) => ReleasedThisFrame.Contains(buttonType);
	}
}
