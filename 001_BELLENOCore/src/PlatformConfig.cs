namespace BELLENO.Core
{
	/// <summary>
	/// Per-platform settings handed out by the platform's Config.
	/// </summary>
	public class PlatformConfig
	{
	}
}
