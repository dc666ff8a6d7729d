using System.Collections.Generic;

namespace BELLENO.Core.Analytics
{
    /// <summary>
    /// An analytics event being built: Send names it, each Add puts one parameter on it, and Add
    /// returns the event so calls chain.
    /// </summary>
    public class AnalyticsGameEvent
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

        public string Name { get; }

        public IReadOnlyDictionary<string, object> Parameters => _parameters;

        private AnalyticsGameEvent(string name)
        {
            Name = name;
        }

        public static AnalyticsGameEvent Send(string name)
        {
            return new AnalyticsGameEvent(name);
        }

        /// <summary>
        /// Sets the parameter, replacing an earlier value under the same key.
        /// </summary>
        public AnalyticsGameEvent Add(string key, object value)
        {
            _parameters[key] = value;
            return this;
        }
    }
}
