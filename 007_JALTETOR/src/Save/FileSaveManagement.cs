/*
 * Shared save-side types: a feature on/off pair, a lookup interface that resolves definitions from
 * a single ID or from lists of int IDs under a PermissiveMode, and a holder that pairs level save
 * data with its file header and save version.
 */
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR.Save
{
    public struct GameFeatureStatus
    {
        public GameFeatureSettings.Feature Feature;
        public bool Enabled;
    }

    public interface IDefinitionAssetDatabase<T> where T:IObjectWithID
    {
        /// <summary>
        /// Single lookups take a long ID, while both list overloads take int IDs.
        /// </summary>
        T GetDefinitionFromID(long id, PermissiveMode permissiveMode);
        List<T> GetDefinitionListFromIDList(List<int> idList, PermissiveMode permissiveMode);
        List<T> GetDefinitionListFromIDList(in DynamicArray<int> idList, PermissiveMode permissiveMode);
    }

    public class LevelSaveDataAndHeader
    {
        public LevelSaveData LevelSaveData;
        public SaveFileHeader LevelSaveFileHeader;
        public int LevelSaveVersion;
    }
}
