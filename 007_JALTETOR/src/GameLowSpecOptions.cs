namespace JALTETOR;

/// <summary>
/// The options that low-spec machines turn down.
/// </summary>
public static class GameLowSpecOptions
{
	/// <summary>
	/// True while the standard (not low-spec) options are in use.
	/// </summary>
	public static bool Standard { get; set; } = true;
}
