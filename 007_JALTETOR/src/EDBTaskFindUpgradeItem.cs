/*
 * Defines the runtime data for a find-upgrade-item task as an ECS dynamic buffer element, so one
 * entity can hold several of them. Each element carries two entity slots, success and fail
 * transitions, a definition ID, a graph index and an update timer.
 */
namespace JALTETOR
{
    using System;
    using Unity.Entities;
    using Unity.Mathematics;
    using UnityEngine;
    using BELLENO.Core;
    using BELLENO.Core.GOOSE;
    using BELLENO.Core.Entities;
    using Unity.Properties;
    
    [Serializable]
    public struct EDBTaskFindUpgradeItem : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public EntityBlittable StoreTo;
        public EntityBlittable StoreLocation;
        public TransitionBlittable TransitionOnSuccess;
        public TransitionBlittable TransitionOnFail;
        /// <summary>
        /// The field: target puts SerializeField on the compiler-made backing field, so Unity
        /// serializes the property's value; UpdateTimer has no such attribute.
        /// </summary>
        [field:SerializeField] [CreateProperty] public int DefinitionUID { get; set;}
        [field:SerializeField] [CreateProperty] public int IdxInGraph { get; set;}
        [CreateProperty] public float UpdateTimer { get; set; }
        /// <summary>
        /// Fixed at false for every element, so this task never asks to keep running after it
        /// completes.
        /// </summary>
        public bool KeepRunningIfComplete => false;
    }
}
