/*
 * Adds a light flicker effect to the haunted effect system. The definition keeps serialized
 * minimum and maximum durations for the on and off phases, and Create makes an instance bound to a
 * room. The instance declares its own on and off timers, its Update has an empty body, Destroy
 * runs only the base teardown, and saving returns an empty SaveDataLights.
 */
using UnityEngine;
using CalviZa;
using Unity.Mathematics;
using BELLENO.Core;
using Vector4 = UnityEngine.Vector4;

namespace JALTETOR
{
    public class HauntedEffect_Lights : HauntedEffect
    {
        [SerializeField] private float _flickerOnDurationMin;
        [SerializeField] private float _flickerOnDurationMax;
        [SerializeField] private float _flickerOffDurationMin;
        [SerializeField] private float _flickerOffDurationMax;
        
        public override HauntedEffect.Instance Create(RoomInstance room, in HauntedEffect.SaveData saveData = null) => new InstanceLights(this, room, saveData);
        
        private class InstanceLights : Instance
        {
            public InstanceLights(HauntedEffect definition, RoomInstance room, SaveData saveData)
                : base(definition, room, saveData)
            {
            }

            /// <summary>
            /// Per-instance timers for the on and off phases of a flicker.
            /// </summary>
            private float _flickerOnTimer;
            private float _flickerOffTimer;
            
            public override void Update()
            {
            }
            
            public override void Destroy() => base.Destroy ();
            
            public override HauntedEffect.SaveData Save() => new SaveDataLights();
            
            private class SaveDataLights : HauntedEffect.SaveData
            {
                public SaveDataLights()
                {
                }
            }
        }
    }
}
