/*
 * Abstract base for save modes. Each subclass supplies the slot count, the root save folder, and a
 * folder and a metagame save file for each slot index. The base exposes arrays of metagame
 * headers, most recent saves and per-entry save file lists, and a directory check that reports a
 * SaveResult. Shared names sit here as constants.
 */
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core;

namespace JALTETOR
{
    public abstract class SaveSystemContext
    {
        public abstract int NumSlots { get; }

        public abstract IPlatformDirectoryInfo SaveLocation { get; }

        public abstract IPlatformDirectoryInfo SaveLocationForSlot(int slot);

        public abstract IPlatformFileInfo MetagameSavePathForSlot(int slot);

        /// <summary>
        /// Protected virtual, so a subclass may override it to change the prefix used when naming
        /// slot subdirectories.
        /// </summary>
        protected virtual string SaveSlotSubdirectoryPrefix
        {
            get
            {
                return null;
            }
        }

        public MetagameSaveHeader[] MetagameSaveHeaders { get; } = null;

        public SaveFileHeader[] MostRecentSave { get; } = null;

        /// <summary>
        /// An array of lists, so each element holds its own list of SaveFileHeader entries.
        /// </summary>
        public List<SaveFileHeader>[] SaveFileList { get; } = null;

        public SaveResult EnsureDirectoriesExist()
        {
            return default;
        }

        public const string MetagameSaveName = "career";
        /// <summary>
        /// The same extension in two forms: bare here, and with its leading dot on the next line.
        /// </summary>
        public const string FileExtensionMetagame = "csav";
        public const string FileExtensionMetagameWithDot = ".csav";
    }
}
