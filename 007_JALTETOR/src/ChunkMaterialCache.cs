using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary> The material variants each chunk major type is drawn with. </summary>
    public static class ChunkMaterialCache
    {
        public class Entry
        {
            public int floorVariant;
            public int wallInternalVariant;
            public int wallExternalVariant;
            public int renderQueue;
        }

        public static Dictionary<int, Entry> Entries { get; } = new Dictionary<int, Entry>();

        /// <summary> The entry for the major type, made (all variants 0) on first use. </summary>
        public static Entry Get(int major)
        {
            if (!Entries.TryGetValue(major, out var entry))
                Entries[major] = entry = new Entry();
            return entry;
        }
    }
}
