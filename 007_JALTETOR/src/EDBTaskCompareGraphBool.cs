/*
 * Per-task data for comparing two bool graph values, kept in a per-graph buffer whose order
 * matches the task control buffer.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskCompareGraphBool : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public bool KeepRunningIfComplete => false;
    
        /// <summary>
        /// The executor applies TransitionMatch when the values are equal and TransitionFail
        /// otherwise; a StateToIndex of -1 means no target state.
        /// </summary>
        public TransitionBlittable TransitionFail;
        public TransitionBlittable TransitionMatch;
        
        public BoolBlittable Source;
        public ComparingOperation VariableOperation;
        public BoolBlittable CompareTo;

        [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
        [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
