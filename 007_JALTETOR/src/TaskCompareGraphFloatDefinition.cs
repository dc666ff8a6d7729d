/*
 * Authoring settings for a float compare task. CreateBlittable bakes them into the runtime task
 * element, resolving both float references against the graph's variable tree. The task declares no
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
    public class TaskCompareGraphFloatDefinition : TaskDefinition<EDBTaskCompareGraphFloat>
    {
        /// <summary>
        /// SerializeReference lets Source and CompareTo hold any IFloat implementation.
        /// </summary>
        [SerializeReference] public IFloat Source;
        public ComparingOperation VariableOperation;
        [SerializeReference] public IFloat CompareTo;
        
        public override void CreateBlittable(ref EDBTaskCompareGraphFloat element, GraphDefinition graph)
        {
            element.Source = new FloatBlittable(Source, graph.VariableTree);
            element.VariableOperation = VariableOperation;
            element.CompareTo = new FloatBlittable(CompareTo, graph.VariableTree);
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
