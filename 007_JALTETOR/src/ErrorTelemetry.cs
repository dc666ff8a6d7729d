using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Collects the debug asserts that failed (Debug.assert, tagged with Debug.assertTypeName)
    /// and reports them on SendDebugAssertTelemetry, to the log.
    /// </summary>
    public static class ErrorTelemetry
    {
        private static string _assertTypeName;

        private static readonly List<string> _failedAsserts = new List<string>();

        extension(UnityEngine.Debug)
        {
            /// <summary>
            /// The type the next asserts are about, named in their report.
            /// </summary>
            public static string assertTypeName
            {
                get => _assertTypeName;
                set => _assertTypeName = value;
            }

            public static void assert(bool condition)
            {
                if (condition)
                    return;
                string message = _assertTypeName != null ? "Assert failed in " + _assertTypeName : "Assert failed";
                UnityEngine.Debug.LogError(message);
                _failedAsserts.Add(message);
            }
        }

        public static void SendDebugAssertTelemetry()
        {
            foreach (string message in _failedAsserts)
                UnityEngine.Debug.LogWarning("Debug assert telemetry: " + message);
            _failedAsserts.Clear();
        }
    }
}
