/*
 * Overrides SaveSystemContext's slot count, save folder and per-slot folder and metagame file
 * lookups, and adds two arrays for sandbox settings saves: headers on their own, and entries that
 * pair data with a header.
 */
using JALTETOR.Save;
using BELLENO.Core;

namespace JALTETOR
{
    public class SandboxSaveSystemContext : SaveSystemContext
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
        /// Get-only, so callers can change elements but cannot replace the array itself.
        /// </summary>
        public SandboxSaveHeader[] SandboxSettingsHeaders { get; } = null;

        /// <summary>
        /// Each element is a SandboxSaveDataAndHeader, so it carries more than the header-only
        /// entries above.
        /// </summary>
        public SandboxSaveDataAndHeader[] SandboxSettingsSaves { get; } = null;

        public override IPlatformDirectoryInfo SaveLocationForSlot(int slot)
        {
            return default;
        }

        public override IPlatformFileInfo MetagameSavePathForSlot(int slot)
        {
            return default;
        }
    }
}
