using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// What the running tasks report about themselves (a label and a state), gathered for the
    /// debug view; the reader takes the entries and clears them.
    /// </summary>
    public static class TaskRuntimeInformation
    {
        public enum RuntimeState
        {
            Running,
            Success
        }

        private static readonly List<KeyValuePair<string, RuntimeState>> _entries = new List<KeyValuePair<string, RuntimeState>>();

        public static IReadOnlyList<KeyValuePair<string, RuntimeState>> Entries => _entries;

        public static void Add(string label, RuntimeState state) => _entries.Add(new KeyValuePair<string, RuntimeState>(label, state));

        public static void Clear() => _entries.Clear();
    }
}
