/*
 * Overrides each abstract slot and location member of SaveSystemContext: the slot count, the root
 * save folder, and, for a given slot index, its folder and its metagame save file.
 */
using BELLENO.Core;

namespace JALTETOR
{
    public class CareerSaveSystemContext : SaveSystemContext
    {
        public override int NumSlots
        {
            get
            {
                return default;
            }
        }

        public override IPlatformDirectoryInfo SaveLocation
        {
            get
            {
                return default;
            }
        }

        /// <summary>
        /// Unlike SaveLocationForSlot, this override answers with a file rather than a folder for
        /// the given slot.
        /// </summary>
        public override IPlatformFileInfo MetagameSavePathForSlot(int slot)
        {
            return default;
        }

        public override IPlatformDirectoryInfo SaveLocationForSlot(int slot)
        {
            return default;
        }
    }
}
