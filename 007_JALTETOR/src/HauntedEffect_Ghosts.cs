/*
 * Adds a ghost effect to the haunted effect system. The definition carries serialized ghost spawn
 * data, and Create makes an instance bound to a room. That instance's Update and Destroy have
 * empty bodies, and saving writes an empty SaveDataGhosts with no fields, so only its type is
 * recorded.
 */
using UnityEngine;
using CalviZa;
using Unity.Mathematics;
using BELLENO.Core;

namespace JALTETOR
{
    public class HauntedEffect_Ghosts : HauntedEffect
    {
        [SerializeField] private GhostSpawnData SpawnData;
        
        public override HauntedEffect.Instance Create(RoomInstance room, in HauntedEffect.SaveData saveData = null) => new InstanceGhosts(this, room, saveData);
        
        private class InstanceGhosts : Instance
        {
            public InstanceGhosts(HauntedEffect definition, RoomInstance room, SaveData saveData)
                : base(definition, room, saveData)
            {
            }

            public override void Update()
            {
            }
            
            public override void Destroy()
            {
            }
            
            public override HauntedEffect.SaveData Save() => new SaveDataGhosts();

            private class SaveDataGhosts : HauntedEffect.SaveData
            {
                public SaveDataGhosts()
                {
                }
            }
        }
    }
}
