using System;
using System.Diagnostics;

namespace JALTETOR.Save
{
    /// <summary>
    /// Serializable only so the debug UI inspector can show the fields; the class is not written to
    /// a save.
    /// </summary>
    [Serializable] // Serializable shows variables in inspector when in the debug UI
    public class SavePerformanceStats
    {
        /// <summary>
        /// Times the whole save; its elapsed time feeds TotalTimeUs.
        /// </summary>
        public Stopwatch OverallStopwatch;
        /// <summary>
        /// Times end in Us and are microseconds, so 1500 means 1.5 milliseconds.
        /// </summary>
        public long CreateHeaderTimeUs; //time taken to create the file headers (located at the start of the file)
        public long CreateBodyTimeUs; //time taken to create the save data into classes we can serialise
        public long SerialiseHeaderTimeUs; //time taken to serialise the header
        public long SerialiseBodyTimeUs; //time taken to serialise the body
        public long FileWriteTimeUs; //time taken to write the file to disk
        public long TotalTimeUs; //Total time taken for the save
        /// <summary>
        /// Allocation figures are bytes allocated during each step, separate from the file sizes
        /// below.
        /// </summary>
        public long CreateBodyMemoryAllocatedBytes;
        public long CreateHeaderMemoryAllocatedBytes;
        public long SerialiseBodyMemoryAllocatedBytes;
        public long SerialiseHeaderMemoryAllocatedBytes;
        /// <summary>
        /// Compressed against uncompressed size gives the ratio; 2000 from 8000 means a quarter of
        /// the size.
        /// </summary>
        public long HeaderBytesCompressed; //file size in bytes (in compressed state) of the save file's header
        public long HeaderBytesUncompressed; //file size in bytes (in uncompressed state) of the save file's header
        public long BodyBytesCompressed; //file size in bytes (in compressed state) of the save file's body
        public long BodyBytesUncompressed; //file size in bytes (in uncompressed state) of the save file's body
    }
}
