using System;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;
namespace JALTETOR
{
    /// <summary>
    /// One buffer element per task instance in a graph; IdxInGraph locates it within that graph.
    /// </summary>
    [Serializable]
    public struct EDBTaskGetGroup : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionOnSuccess;
        
        /// <summary>
        /// Transition taken when no group is found and none is created.
        /// </summary>
        public TransitionBlittable TransitionIfNone;
        
        public int DefinitionID;

        /// <summary>
        /// Entity references are stored in blittable form so the element can live in an ECS buffer.
        /// </summary>
        public EntityBlittable FilterByItemFromInteraction;

        public EntityBlittable StoreTo;

        public GroupSelectionMethod SelectionMethod;

        public bool Join;

        public bool CreateIfNotFound;

        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Always false, so the task never asks to stay running once it has completed.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

    }
    
}
