// Stand-in for Unity.Collections' KeyValue, not the real one: only the members this project calls.
namespace Unity.Collections.LowLevel.Unsafe
{
    public struct KeyValue<TKey, TValue> where TKey : struct where TValue : struct
    {
        internal KeyValue(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; }

        public TValue Value { get; }
    }
}
