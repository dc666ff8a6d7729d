// Stand-in for Backtrace's Unity client, not the real one: only the members this project calls.
using UnityEngine;

namespace Backtrace.Unity
{
	/// <summary>
	/// The crash-reporting client. Reports cannot be uploaded from here: the service is offline, so a report
	/// is written to the log as not sent.
	/// </summary>
	public class BacktraceClient : MonoBehaviour
	{
		public string SessionId { get; set; }

		public void Send(string message, System.Collections.Generic.List<string> attachmentPaths = null, System.Collections.Generic.Dictionary<string, string> attributes = null)
		{
			Debug.LogWarning($"Crash reporting is offline; report not sent: {message}");
		}
	}
}
