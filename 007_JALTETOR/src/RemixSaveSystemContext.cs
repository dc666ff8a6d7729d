/*
 * A save system context whose slot folders use the prefix Remixes, while its slot count and every
 * location member return default values.
 */
using BELLENO;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    public class RemixSaveSystemContext : SaveSystemContext
    {
        protected override string SaveSlotSubdirectoryPrefix
        {
            get
            {
                return "Remixes";
            }
        }

        /// <summary>
        /// A get-only auto-property with no initializer or constructor here, so it reads 0.
        /// </summary>
        public override int NumSlots { get; }

        public override IPlatformDirectoryInfo SaveLocation
        {
            get
            {
                // The default of an interface type is null, as in the two slot methods below.
                return default;
            }
        }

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
