namespace JALTETOR
{
	/// <summary>
	/// The player at this machine: the parts of their game that the UI reads and drives.
	/// </summary>
	public class LocalPlayer
	{
		public static LocalPlayer Instance { get; } = new LocalPlayer();

		/// <summary>
		/// The kind of controller the player is using.
		/// </summary>
		public static BELLENO.Core.PlatformUtils.ControllerType PlayerControllerType { get; set; }

		public UIController UIController { get; } = new UIController();

		public WorldSpaceUI WorldSpaceUI { get; } = new WorldSpaceUI();

		/// <summary>
		/// The overlay system of the player's campus, set by whoever starts it.
		/// </summary>
		public EnvironmentAttributeVisualisation EnvironmentAttributeVisualisation { get; set; }

		/// <summary>
		/// Whether the accessibility aids (the markers on buttons) are shown.
		/// </summary>
		public bool AllowAccessibilityFeatures { get; set; }
	}
}
