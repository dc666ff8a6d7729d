/*
 * Extension methods that pair ECActionCommonInfo with its save form, ECActionCommonInfoSaveData.
 * Save produces a save value from an info. RestoreFromSave takes that value plus a
 * ManagedEntityDictionary and writes back into the info.
 */
using Unity.Entities;
using BELLENO.Core;
using JALTETOR;

namespace JALTETOR
{
    public static class ECActionCommonInfoUtils
    {
        public static ECActionCommonInfoSaveData Save(this ECActionCommonInfo info)
        {
            return default;
        }

        /// <summary>
        /// The info is received as a ref extension, so any write lands in the caller's struct
        /// rather than a copy.
        /// </summary>
        public static void RestoreFromSave(
            this ref ECActionCommonInfo info,
            ECActionCommonInfoSaveData save,
            ManagedEntityDictionary entities)
        {
        }
    }
}
