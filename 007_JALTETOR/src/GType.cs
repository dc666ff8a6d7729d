using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Named game data, looked up by name: TryFind gives the entry (empty when none has that name).
    /// </summary>
    public class GType
    {
        private static readonly Dictionary<string, object> _entries = new Dictionary<string, object>();

        private readonly object _value;

        private GType(object value)
        {
            _value = value;
        }

        public static GType TryFind(string name)
        {
            _entries.TryGetValue(name, out object value);
            return new GType(value);
        }

        public bool TryGetValue<T>(out T value)
        {
            if (_value is T typed)
            {
                value = typed;
                return true;
            }
            value = default;
            return false;
        }
    }
}
