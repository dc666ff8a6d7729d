// Stand-in for the runtime console's UnityConsoleImplementation, not the real one: only the members this project calls.
namespace UnityConsole
{
	/// <summary>The console implementation that runs on the Unity player; commands go through UnityConsoleProcessor.</summary>
	public class UnityConsoleImplementation
	{
	}
}
