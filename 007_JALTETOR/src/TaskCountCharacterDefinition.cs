/*
 * Authoring data for the count-character task. CreateBlittable turns the node search, character
 * filter, thresholds and count target into an EDBTaskCountCharacter element, and resolves the two
 * exit event names into transitions through the graph.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [SerializeReferenceDisplayName("Task/Count/Character")]
    [Serializable]
    public class TaskCountCharacterDefinition : TaskDefinition<EDBTaskCountCharacter>
    {
        [HideInGraphView]
        public NodeSearch			Search		= new();
        public CharacterFilter Filter;

        /// <summary>
        /// Zero or less disables the success check in ESExecuteTaskCountCharacter.
        /// </summary>
        [SerializeReference]
        public StaticInt			SuccessMinCount = new ();
        [SerializeReference]
        public StaticInt			FailMaxCount = new ();
        [SerializeReference]
        public DynamicInt			StoreCountTo = new ();
        /// <summary> The events the task leaves by once enough were counted, and once too many were. </summary>
        public StaticString			SetCountCalculateState = new StaticString();
        public StaticString			AbortCalculateState = new StaticString();
        
        
        public override void CreateBlittable(ref EDBTaskCountCharacter element, GraphDefinition graph)
        {
	        // Each event name resolves to a TransitionBlittable through the graph, with this
	        // definition passed along.
	        element.TransitionIfMany		= graph.GetTransitionBlittable(SetCountCalculateState, this);
	        element.TransitionIfNotEnough 	= graph.GetTransitionBlittable(AbortCalculateState, this);
	        
	        element.Search 				= Search.CreateBlittable();
	        element.Filter 				= Filter.ToBlittable(graph);
	        
	        // Thresholds are fixed at bake time through StaticInt.Get, so later changes are not
	        // seen by the runtime element.
	        element.SuccessMinCount		= SuccessMinCount.Get();
	        element.FailMaxCount		= FailMaxCount.Get();
            element.StoreCountTo		= StoreCountTo.CreateBlittable();
        }
        
        
        public override List<StaticString> GetEvents() => null;
        
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    }
}
