/*
 * Holds the authoring definition and the runtime buffer element for the PIP video task.
 * TaskPlayPIPVideo stores a clip reference and a looping flag, and its validation logs an error
 * when no clip is set. CreateBlittable copies nothing into the element. EDBTaskPlayPIPVideo is the
 * per-graph buffer entry carrying definition UID, graph index and update timer.
 */
using System;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine.AddressableAssets;
using UnityEngine.Video;

namespace JALTETOR
{
    [Serializable]
    public class TaskPlayPIPVideo : TaskDefinition<EDBTaskPlayPIPVideo>
    {
        public AssetReferenceVideoClip Clip;
        public bool                    IsLooping;

        public override void CreateBlittable(ref EDBTaskPlayPIPVideo element, GraphDefinition graph)
        {
            
        }
        
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);

            if (Clip.IsNullOrEmpty())
                context.LogError($"{Name}.{nameof(TaskPlayPIPVideo)}.{nameof(Clip)} cannot be null");
        }
    }
    
    
    [Serializable]
    public struct EDBTaskPlayPIPVideo : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: UnityEngine.SerializeField]
        [Unity.Properties.CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Always true for every element and never stored per task, so the task reports that it
        /// keeps running after completing.
        /// </summary>
        public bool KeepRunningIfComplete => true;

        [field: UnityEngine.SerializeField]
        [Unity.Properties.CreateProperty]
        public int IdxInGraph { get; set; }

        [Unity.Properties.CreateProperty]
        public float UpdateTimer { get; set; }
    }

}
