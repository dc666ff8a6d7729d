/*
 * Pairs the authoring definition of a buy-artefact task, which holds the artefact item, with the
 * EDBTaskBuyArtefact buffer element that CreateBlittable receives by reference.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskBuyArtefactDefinition : TaskDefinition<EDBTaskBuyArtefact>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

        /// <summary>
        /// SerializeReference makes Unity store this field by reference, so an assigned subclass
        /// keeps its concrete type.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Item Artefact;

        public override void CreateBlittable(ref EDBTaskBuyArtefact element, GraphDefinition graph)
        {
        }
    }

    [Serializable]
    public struct EDBTaskBuyArtefact : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        public EntityBlittable Artefact;

        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Fixed at false for every instance.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Unlike DefinitionUID and IdxInGraph, this has no field: SerializeField, so its backing
        /// field is not serialized.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
