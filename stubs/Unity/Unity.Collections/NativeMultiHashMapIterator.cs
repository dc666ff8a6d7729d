// Stand-in for Unity.Collections' NativeMultiHashMapIterator, not the real one: only the members this project calls.
namespace Unity.Collections
{
    public struct NativeMultiHashMapIterator<TKey> where TKey : struct
    {
        internal TKey key;
        internal int NextEntryIndex;

        public int GetEntryIndex() => NextEntryIndex - 1;
    }
}
