/*
 * Ties a list of environment attribute values to a room as a haunted effect. The definition holds
 * serialized attribute and value pairs, and Create makes an instance for a room. That instance's
 * Update is empty, Destroy runs only the base teardown, and Save returns an empty record.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
    public class HauntedEffect_RoomModifiers : HauntedEffect
    {
        [SerializeField] private AttributeData[] _attributes;
        
        public override HauntedEffect.Instance Create(RoomInstance room, in HauntedEffect.SaveData saveData = null) => new InstanceRoomModifiers(this, room, saveData);
        
        private class InstanceRoomModifiers : Instance
        {
            public InstanceRoomModifiers(HauntedEffect definition, RoomInstance room, SaveData saveData)
                : base(definition, room, saveData)
            {
            }

            private HauntedEffect_RoomModifiers _definition;
            
            public override void Update()
            {
            }
            
            public override void Destroy() => base.Destroy();
            
            public override HauntedEffect.SaveData Save() => new SaveDataFog();

            private class SaveDataFog : HauntedEffect.SaveData
            {
                public SaveDataFog()
                {
                }
            }
        }

        /// <summary>
        /// Serializable so Unity can store the array of pairs on the definition.
        /// </summary>
        [Serializable]
        private class AttributeData
        {
            public EnvironmentAttributeMap.Attribute Attribute;
            public float Value;
        }
    }
}
