using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A one-to-one map that can be read both ways.
    /// </summary>
    public class BiDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _forward = new Dictionary<TKey, TValue>();
        private readonly Dictionary<TValue, TKey> _reverse = new Dictionary<TValue, TKey>();
    }
}
