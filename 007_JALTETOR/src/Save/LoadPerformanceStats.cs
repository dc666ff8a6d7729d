/*
 * Records a timing for each load stage and the bytes allocated while deserialising the header and
 * the body, each as a 64-bit count.
 */
namespace JALTETOR.Save
{
    [System.Serializable]
    public struct LoadPerformanceStats
    {
        public long ReadFileTimeUs;
        public long DeserialiseHeaderTimeUs;
        public long DeserialiseBodyTimeUs;
        public long RestoreTimeUs;
        public long TotalTimeUs;

        public long DeserialiseHeaderMemoryAllocatedBytes;
        public long DeserialiseBodyMemoryAllocatedBytes;
    }
}
