/*
 * Pairs an authoring class that holds a module number with a serializable buffer-element struct
 * for a class-end game event task. The class's CreateBlittable lets the base fill the shared task
 * fields from the graph definition, then copies Module into the element.
 */
using System;
using CalviZa;
using BELLENO.Core.GOOSE;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGameEvent_ClassEnd : IEDBTaskGameEvent_Base
    {
        public int Module;
        /// <summary>
        /// Constant false for every element of this type; no per-instance setting exists.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }
        [CreateProperty]
        public float UpdateTimer { get; set; }
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }
        public bool Triggered { get; set; }
        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }
    }
    
    [Serializable]
    public class TaskGameEvent_ClassEnd : TaskGameEvent_Base<EDBTaskGameEvent_ClassEnd>
    {
        public int Module;
        public override void CreateBlittable(ref EDBTaskGameEvent_ClassEnd element, GraphDefinition graph) {
            base.CreateBlittable(ref element, graph);
            // Runs after the base call, so Module is written into the element the base has already
            // filled.
            element.Module = Module;
        }
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    }
}
