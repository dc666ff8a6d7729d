/*
 * Holds editor-side settings for a get-group task, typed against the EDBTaskGetGroup element it
 * fills; CreateBlittable and ValidateDataInternal have empty bodies here, so nothing is copied or
 * checked.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Serialization;
using JALTETOR;
using BELLENO.Core.GOOSE;
using UnityEngine;
namespace JALTETOR
{
    [Serializable]
    public class TaskGetGroupDefinition : TaskDefinition<EDBTaskGetGroup>
    {
        public GroupSelectionMethod SelectionMethod;

        public ActivitySubGroupDefinition Group;

        /// <summary>
        /// FormerlySerializedAs lets data saved under the name InInteractionDefinitionID load into
        /// this field.
        /// </summary>
        [FormerlySerializedAs("InInteractionDefinitionID")]
        [SerializeReference]
        public DynamicEntity_Interaction InInteractionItem;
        
        
        [SerializeReference]
        public StaticBool CreateIfNotFound;

        [SerializeReference]
        public StaticBool Join;

        [SerializeReference]
        public DynamicEntity_Group StoreTo;

        public FilterType FilterBy;
        
        [SerializeReference]
        public StaticString FilterByName;

        public GroupDefinition GroupDefinition;
        
        public override void CreateBlittable(ref EDBTaskGetGroup element, GraphDefinition graph)
        {
        }

        public override List<StaticString> GetEvents()
        {
            // Returns null rather than an empty list, so a caller must check for null before
            // iterating.
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
