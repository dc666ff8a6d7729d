/*
 * Holds the baked data for one task that writes a float into a blackboard variable; graph entities
 * keep these in a dynamic buffer, filled by the float definition's CreateBlittable and read each
 * update by the execute system.
 */
using Unity.Entities;
using UnityEngine;
using Unity.Profiling;
using Unity.Properties;
using Unity.Entities.LowLevel.Unsafe;
using Unity.Entities.UniversalDelegates;
using Unity.Entities.CodeGeneratedJobForEach;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskSetBlackboardFloat : ITaskComponent, IBufferElementData, IComponentTimer
    {
        // Variable to look for.
        public SNodeSearch Search;
        
        // Hash to directly fetch the variable
        public int VariableHash;
        
        // Value to set the variable with.
        public FloatBlittable SourceValue;
        public bool KeepRunningIfComplete => false;
        
        /// <summary>
        /// Backing fields are serialized so DefinitionUID and IdxInGraph persist, unlike
        /// UpdateTimer.
        /// </summary>
        [field: SerializeField]
        [CreateProperty] public int DefinitionUID { get; set; }
        [field: SerializeField]
        [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
