/*
 * Authoring settings for a bool compare task. CreateBlittable bakes them into the runtime task
 * element, resolving both bool references against the graph's variable tree. The task declares no
 * events and adds no validation of its own.
 */
using System;
using System.Collections.Generic;
using Unity.Mathematics;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskCompareGraphBoolDefinition : TaskDefinition<EDBTaskCompareGraphBool>
    {
        /// <summary>
        /// SerializeReference lets Source and CompareTo hold any IBool implementation.
        /// </summary>
        [SerializeReference] public IBool Source;
        public ComparingOperation VariableOperation;
        [SerializeReference] public IBool CompareTo;
        
        public override void CreateBlittable(ref EDBTaskCompareGraphBool element, GraphDefinition graph)
        {
            element.Source = new BoolBlittable(Source, graph.VariableTree);
            element.VariableOperation = VariableOperation;
            element.CompareTo = new BoolBlittable(CompareTo, graph.VariableTree);
        }

        public override List<StaticString> GetEvents()
        {
            return null;
        }
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
