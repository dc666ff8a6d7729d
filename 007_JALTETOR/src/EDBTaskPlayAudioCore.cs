/*
 * Describes one audio-playing step stored in a graph entity's buffer. It holds an emitter store
 * hash, a target entity, an event name and a music-volume flag, along with the step's definition
 * ID, its index in the graph and an update timer.
 */
using System;
using Unity.Entities;
#pragma warning disable 219, 612, 649, 1591, 1633, 0109

namespace JALTETOR{

    [global::System.Serializable]
    public struct EDBTaskPlayAudioCore:BELLENO.Core.GOOSE.ITaskComponent,IBufferElementData,BELLENO.Core.Entities.IComponentTimer
    {
        public BELLENO.Core.GOOSE.IntBlittable StoreEmitterHash;
        public BELLENO.Core.GOOSE.EntityBlittable Target;
        public string EventName;
        public bool AffectMusicVolume;
        [Unity.Properties.CreateProperty]
        [field: UnityEngine.SerializeField]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Fixed to false for every instance of this step.
        /// </summary>
        public bool KeepRunningIfComplete=> false;
        [Unity.Properties.CreateProperty]
        [field: UnityEngine.SerializeField]
        public int IdxInGraph { get; set; }
        [Unity.Properties.CreateProperty]
        public float UpdateTimer { get; set; }

    }
}
#pragma warning restore 219, 612, 649, 1591, 1633, 0109
