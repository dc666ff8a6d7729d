// Stand-in for mod.io's LogLevel, not the real one: only the members this project calls.
namespace ModIO
{
	/// <summary>Severity of a message from the mod.io plugin; higher is more verbose.</summary>
	public enum LogLevel
	{
		Error = 0,
		Warning = 1,
		Message = 2,
		Verbose = 3,
	}
}
