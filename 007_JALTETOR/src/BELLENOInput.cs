namespace JALTETOR;

/// <summary>
/// The game's input actions, for code that listens to them outside the menus that own them.
/// </summary>
public static class BELLENOInput
{
	/// <summary> The input actions the app made at start. </summary>
	public static InputActions sActionHandles { get; set; }
}
