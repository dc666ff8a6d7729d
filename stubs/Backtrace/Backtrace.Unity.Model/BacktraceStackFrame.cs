// Stand-in for Backtrace's BacktraceStackFrame, not the real one: only the members this project calls.
namespace Backtrace.Unity.Model
{
	/// <summary>One frame of a report's call stack.</summary>
	public class BacktraceStackFrame
	{
	}
}
