namespace BELLENO.Core
{
	/// <summary>
	/// The platform's remote debug console.
	/// </summary>
	public class PlatformRemoteConsole
	{
	}
}
