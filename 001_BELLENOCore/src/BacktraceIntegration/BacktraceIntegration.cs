/*
 * Static members typed against the Backtrace Unity client, its report data and stack frames; as
 * shown, every method returns null or default, or leaves its list unchanged.
 */
using System.Collections.Generic;
using Backtrace.Unity;
using Backtrace.Unity.Model;

namespace BELLENO.Core.BacktraceIntegration
{
	public static class BacktraceIntegration
	{
		public static BacktraceClient InitialiseBacktraceClient()
		{
			return null;
		}

		private static BacktraceData BacktraceClientBeforeSend(BacktraceData data)
		{
			return null;
		}

		private static void StripLogFunctionsFromBacktraceCallstack(List<BacktraceStackFrame> reportDiagnosticStack)
		{
		}

		private static bool ShouldFilterOutStackFrame(BacktraceStackFrame stackFrame)
		{
			return default;
		}
	}
}
