using System.Collections.Generic;

namespace BELLENO.Core
{
    /// <summary>
    /// Settings read while the app runs, by name. A setting can hold a table of settings; the key
    /// "Name[key]" names the entry key of the table Name.
    /// </summary>
    public class RuntimeConfig
    {
        public class Setting
        {
            private readonly Dictionary<string, Setting> _entries = new Dictionary<string, Setting>();

            public string Value { get; set; }

            public int IntValue => int.TryParse(Value, out int value) ? value : 0;

            public Setting this[string key] {
                get {
                    if (!_entries.TryGetValue(key, out Setting setting))
                        _entries[key] = setting = new Setting();
                    return setting;
                }
            }

            public Dictionary<string, Setting> ToDictionary() => new Dictionary<string, Setting>(_entries);

            internal bool Has(string key) => _entries.ContainsKey(key);
        }

        private readonly Setting _root = new Setting();

        public Setting this[string name] => _root[name];

        public bool HasKey(string key)
        {
            int open = key.IndexOf('[');
            if (open < 0 || !key.EndsWith("]"))
                return _root.Has(key);
            string name = key.Substring(0, open);
            return _root.Has(name) && _root[name].Has(key.Substring(open + 1, key.Length - open - 2));
        }
    }
}
