/*
 * Per-task data for comparing two float graph values, laid out like the bool compare task but
 * holding float sources.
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
    public struct EDBTaskCompareGraphFloat : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public bool KeepRunningIfComplete => false;

        public TransitionBlittable TransitionFail;
        public TransitionBlittable TransitionMatch;
        
        public FloatBlittable Source;
        public ComparingOperation VariableOperation;
        public FloatBlittable CompareTo;

        [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
        [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
        /// <summary>
        /// UpdateTimer has no SerializeField on its backing field, so unlike the two IDs above it
        /// is not saved by Unity serialization.
        /// </summary>
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
