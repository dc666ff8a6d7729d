/*
 * Runtime, blittable form of a character attribute check task, kept as a dynamic buffer element on
 * an entity. TaskCheckCharacterAttributeDefinition.CreateBlittable fills the two transitions and
 * the target, attribute, comparison and value fields when the graph is baked.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskCheckCharacterAttribute : ITaskComponent, Unity.Entities.IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        public TransitionBlittable TransitionTrue;
        public TransitionBlittable TransitionFalse;

        public EntityBlittable Target;
        public EAttribute Type;
        /// <summary>
        /// Value is compared using Equal, LessThan or MoreThan from the definition's nested enum.
        /// </summary>
        public TaskCheckCharacterAttributeDefinition.Operation Compare;
        public float Value;

        /// <summary>
        /// The transition variable the result of the check is written to.
        /// </summary>
        public int TransitionTarget;

        //Runtime 
        public bool KeepRunningIfComplete => true;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Exposed to Unity's property system like the two IDs above.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
