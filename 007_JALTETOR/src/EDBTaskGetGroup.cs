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

        /// <summary>
        /// The node that gets the group, the group's ID, the group definition it is made from, and the
        /// parent whose sub-group definition is used when no definition is given.
        /// </summary>
        public EntityBlittable Receiver;
        public int GroupID;

        public struct Referrer
        {
            public BlittedEntity Blitted;
            public bool IsValid => Blitted.Definition != 0;
        }

        public Referrer GroupDefinitionReferrer;
        public EntityBlittable Parent;

        /// <summary>
        /// Whether the item the group is for is claimed (or released).
        /// </summary>
        public bool Claim;

        /// <summary>
        /// The entity the group is stored to, with its definition.
        /// </summary>
        public BlittedEntity? Blitted => StoreTo.Blitted;

        /// <summary>
        /// The item from the interaction the group is filtered by.
        /// </summary>
        public GameItemInstance Item => BELLENO.Core.Entities.ManagedEntityDirectory.TryGetReference(FilterByItemFromInteraction.StaticValue, out GameItemInstance item) ? item : null;

        /// <summary>
        /// The starting transform applied to the group's owner: each part only when Valid.
        /// </summary>
        public struct InitPosition { public bool Valid; public Unity.Mathematics.float3 Position; }
        public struct InitRotation { public bool Valid; public Unity.Mathematics.quaternion Rotation; }
        public struct InitScale { public bool Valid; public Unity.Mathematics.float3 Scale; }
        public struct InitTransform
        {
            public InitPosition Position;
            public InitRotation Rotation;
            public InitScale Scale;
        }

        public InitTransform Init;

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
