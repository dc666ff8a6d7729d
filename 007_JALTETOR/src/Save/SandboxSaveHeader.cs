using System;
using System.Collections.Generic;
using CalviZa;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;

namespace JALTETOR.Save
{
    public struct SandboxSaveHeader
    {
        public DateTime Date; // Used for sorting purposes
        public VersionNumber Version; // Used when loading
        /// <summary>
        /// Load is only allowed when every DLC listed here is present.
        /// </summary>
        public List<int> DLCs; // Mirrors Save.MetagameSave.Header.DLCs and is used to determine if the user has all the required DLCs to load this
        /// <summary>
        /// Not serialised; set by the loader after reading.
        /// </summary>
        [Ignore] public FileStatus HeaderFileStatus;// Do not serialise, added after being loaded in CampusSaveAndLoadManager
    }
}
