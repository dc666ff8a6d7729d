/*
 * Serializable authoring definition for the status-effect-add task, holding a node search, a
 * character target and a status effect ID. CreateBlittable fills an EDBTaskStatusEffectAdd by
 * reference for a given graph.
 */
using Unity.Collections;
using BELLENO.Core.Entities;
using UnityEngine.Scripting;
using UnityEngine;
using BELLENO.Core.GOOSE;
using System;
using Unity;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskStatusEffectAdd : TaskDefinition<EDBTaskStatusEffectAdd>
    {
        public NodeSearch Search;
        /// <summary>
        /// SerializeReference makes Unity store the assigned object by reference, so it can hold a
        /// subclass of DynamicEntity_Character.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Character Target;
        public int StatusEffectID;

        public override void CreateBlittable(ref EDBTaskStatusEffectAdd element, GraphDefinition graph)
        {
        }
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
