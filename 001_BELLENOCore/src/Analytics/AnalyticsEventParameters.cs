using System.Collections.Generic;

namespace BELLENO.Core.Analytics
{
    /// <summary>
    /// A set of named values to put on an analytics event as one parameter: Add returns the set so
    /// calls chain, and AsSerializable is the set as a plain dictionary.
    /// </summary>
    public class AnalyticsEventParameters
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>
        /// Sets the value, replacing an earlier one under the same name.
        /// </summary>
        public AnalyticsEventParameters Add(string name, object value)
        {
            _values[name] = value;
            return this;
        }

        public Dictionary<string, object> AsSerializable => new Dictionary<string, object>(_values);
    }
}
