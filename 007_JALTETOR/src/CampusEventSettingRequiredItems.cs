/*
 * A campus event setting that lists required items and has an AnyItemCanBeValid flag. Its nested
 * Setting instance keeps its definition and a list of booleans, and overrides the standard
 * validate, save and restore steps.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using BELLENO.Core;
namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingRequiredItems : CampusEventSetting
    {
        public class Setting : CampusEventSetting.Instance
        {
            public Setting(CampusEventSettingRequiredItems definition)
            {
                _definition = default;
                _valid = default;
            }
            public override int ID => default;
            public override bool HasBeenSet()
            {
                return default;
            }
            public override void Validate(RoomInstance location)
            {
            }
            public override CampusEventSettingSaveData CreateSaveData()
            {
                return default;
            }
            public override void RestoreFromSave(CampusEventSettingSaveData saveDataIn, ManagedEntityDictionary manageEntities)
            {
            }
            public override void PostRestoreSave()
            {
            }
            private CampusEventSettingRequiredItems _definition;
            /// <summary>
            /// Held here as a List of bools, while CampusEventSettingRequiredItemsSaveData stores
            /// its flags as a bool array.
            /// </summary>
            private List<bool> _valid;
        }
        public override CampusEventSetting.Instance CreateInstance()
        {
            return default;
        }
        public bool AnyItemCanBeValid;
        /// <summary>
        /// Public, so Unity serializes it without needing SerializeField.
        /// </summary>
        public GameItemLiteDefinition[] RequiredItems;
    }
}
