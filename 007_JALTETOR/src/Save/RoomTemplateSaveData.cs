using System;
using System.Collections.Generic;
using CalviZa;
using BELLENO.Core;
using BELLENO.Core.VersionNumbering;
using UnityEngine.Assertions;

namespace JALTETOR.Save
{
    // NOTE - this is used by RoomMenu. Changing information within here may require also changing information within RoomMenu

    public enum PermissiveMode
    {
        /// <summary>
        /// AllowMissingAssets loads a template even when some assets are absent; Strict refuses it.
        /// </summary>
        AllowMissingAssets,
        Strict,
        Permissive
    }
    
    public class RoomTemplatesSaveHeader
    {
        public DateTime Date; // Used for sorting purposes
        public VersionNumber Version; // Used when loading
        public List<int> DLCs;

        [Ignore] public FileStatus HeaderFileStatus;
        // Do not serialise, added after being loaded in CampusSaveAndLoadManager

        [Ignore] public string HeaderFileStatusExtraInfo;
        //Do not serialise, information as to why on failures caused by anything other than missing version or DLC
    }
    
    /// <summary>
    /// A class, not a struct, so the loader can set DataFileStatus on the shared instance.
    /// </summary>
    public class RoomTemplateSaveData
    {
        public RoomTemplate RoomTemplate;
        
        /// <summary>
        /// Runtime-only status set after loading.
        /// </summary>
        [Ignore] public FileStatus DataFileStatus;
        // Do not serialise, added after being loaded in CampusSaveAndLoadManager
    }

    public class RoomTemplatesSaveDataAndHeader
    {
        public RoomTemplateSaveData RoomTemplateSaveData;
        public RoomTemplatesSaveHeader RoomTemplatesSaveHeader;
    }
}
