/*
 * A campus event setting that holds an array of character filters and creates a nested
 * SettingInstance for each event. The instance keeps a reference to its definition and implements
 * ICampusEventSettingCharacter. It also overrides the usual setting lifecycle of validation, save
 * creation, restore and post-restore.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CalviZa;
using BELLENO.Core;
using JALTETOR;
namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingCharactersFilter : CampusEventSetting
    {
        public class SettingInstance : CampusEventSetting.Instance, ICampusEventSettingCharacter
        {
            public SettingInstance(CampusEventSettingCharactersFilter definition)
            {
                _definition = default;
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
            public override void RestoreFromSave(CampusEventSettingSaveData saveData, ManagedEntityDictionary manageEntities)
            {
            }
            public override void PostRestoreSave()
            {
            }
            public bool IsValidFor(CharacterInstance character)
            {
                return default;
            }
            /// <summary>
            /// Takes a list supplied by the caller rather than returning a new one.
            /// </summary>
            public void GetCharacters(List<CharacterInstance> characters)
            {
            }
            private CampusEventSettingCharactersFilter _definition;
        }
        public override CampusEventSetting.Instance CreateInstance()
        {
            return default;
        }
        /// <summary>
        /// SerializeReference lets Unity store each element as its own concrete filter subclass,
        /// such as the student or visitor filter, instead of only as the base type.
        /// </summary>
        [SerializeReference]
        private CampusEventSettingCharacterFilter[] _filters;
    }
}
