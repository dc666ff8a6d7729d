// Stand-in for Backtrace's BacktraceData, not the real one: only the members this project calls.
namespace Backtrace.Unity.Model
{
	/// <summary>One crash report as it is about to be sent.</summary>
	public class BacktraceData
	{
	}
}
