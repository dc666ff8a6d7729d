/*
 * Authoring data for the count-interactors task. CreateBlittable copies the target item, both
 * thresholds, and the transitions resolved from the two exit event names into an
 * EDBTaskCountInteractors element for the runtime buffer.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [SerializeReferenceDisplayName("Task/Count/Interactors")]
    [Serializable]
    public class TaskCountInteractorsDefinition : TaskDefinition<EDBTaskCountInteractors>
    {
        /// <summary>
        /// Starts as a DynamicEntity_Item instance; CreateBlittable bakes whichever DynamicEntity
        /// is set.
        /// </summary>
        [SerializeReference]
        public DynamicEntity		Item			= new DynamicEntity_Item();

        // If the count reaches this number, perform the Transition
        [SerializeReference]
        public StaticInt			SuccessMinCount = new StaticInt();
        [SerializeReference]
        public StaticInt			FailMaxCount = new StaticInt();
        /// <summary> The events the task leaves by once enough were counted, and once too many were. </summary>
        public StaticString			SetCountCalculateState = new StaticString();
        public StaticString			AbortCalculateState = new StaticString();
        
        public override void CreateBlittable(ref EDBTaskCountInteractors element, GraphDefinition graph)
        {
	        element.Item				= Item.CreateBlittable();
	        
	        // The graph maps each event name to a TransitionBlittable, with this definition passed
	        // along.
	        element.TransitionIfMany		= graph.GetTransitionBlittable(SetCountCalculateState, this);
	        element.TransitionIfNotEnough 	= graph.GetTransitionBlittable(AbortCalculateState, this);
	        
	        // Threshold values are read once here, so the element keeps the values from bake time.
	        element.SuccessMinCount		= SuccessMinCount.Get();
	        element.FailMaxCount		= FailMaxCount.Get();
        }
        
        
        public override List<StaticString> GetEvents() => null;
        
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    }
}
