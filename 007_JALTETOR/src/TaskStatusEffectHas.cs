/*
 * Holds the blittable runtime element for a status-effect check, and the serializable definition
 * it is authored from. The element stores true and false transitions, a target, the definition
 * UID, its graph index and an update timer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Burst.CompilerServices;
using Unity.Entities;
using Unity.Entities.LowLevel.Unsafe;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskStatusEffectHas : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionTrue;
        public TransitionBlittable TransitionFalse;
        public EntityBlittable Target;

        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID
        {
            get;
            set;
        }

        /// <summary>
        /// Always false, so the task never asks to keep running once complete.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return false;
            }
        }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph
        {
            get;
            set;
        }

        /// <summary>
        /// Lacks SerializeField, unlike the other properties, so the timer is not saved with
        /// authored data.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer
        {
            get;
            set;
        }
    }

    [Serializable]
    public class TaskStatusEffectHas : TaskDefinition<EDBTaskStatusEffectHas>
    {
        /// <summary>
        /// SerializeReference lets Unity store subclasses of DynamicEntity_Character
        /// polymorphically.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Character Target;
        public int StatusEffectID;
        public override void CreateBlittable(ref EDBTaskStatusEffectHas element, GraphDefinition graph)
        {
        }

        public override List<StaticString> GetEvents()
        {
            // Callers receive null, not an empty list, so they must check for null.
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
