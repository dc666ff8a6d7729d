/*
 * Defines a serializable campus event setting that stores a percentage and has a nested Setting
 * class that keeps its definition. In the code shown, CreateInstance returns null and CanAdd
 * rejects every actor. The instance reports ID 0 and HasBeenSet false, and its validation and
 * save-restore methods do nothing.
 */
using System;
using JALTETOR.CampusEvents;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingStudentPercentCapacity : CampusEventSetting
    {
        /// <summary>
        /// Private but serialized by Unity, so it is set on the asset; no shown member reads it.
        /// </summary>
        [SerializeField] private int _percentage;
        
        public override Instance CreateInstance()
        {
            return null;
        }
        
        /// <summary>
        /// Returns false for any actor and event, so this check admits no one.
        /// </summary>
        public bool CanAdd(BELLENO.Core.GOOSE.Actor actor, CampusEventInstance campusEvent)
        {
            return false;
        }
        
        public class Setting : Instance
        {
            private CampusEventSettingStudentPercentCapacity _definition;
            
            public Setting(CampusEventSettingStudentPercentCapacity definition)
            {
                _definition = definition;
            }
            
            public override int ID
            {
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Always false, so the setting always reports itself as not set.
            /// </summary>
            public override bool HasBeenSet()
            {
                return false;
            }

            public override void Validate(RoomInstance location)
            {
            }

            public override CampusEventSettingSaveData CreateSaveData()
            {
                return null;
            }

            public override void RestoreFromSave(CampusEventSettingSaveData saveData, ManagedEntityDictionary manageEntities)
            {
            }

            public override void PostRestoreSave()
            {
            }
        }
    }
}
