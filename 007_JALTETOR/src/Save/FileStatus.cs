/*
 * Outcome codes for save file operations; OK is zero and Unidefined is -1.
 */
namespace JALTETOR.Save
{
    public enum FileStatus
    {
        Unidefined = -1,
        OK = 0,
        /// <summary>
        /// Counts up from 1 in declaration order.
        /// </summary>
        Corrupt,
        NewerVersion,
        Locked,
        OutOfSpace,
        ExceedsSizeLimit,
        NotMounted,
        FileLocked,
        PathNotFound
    }
}
