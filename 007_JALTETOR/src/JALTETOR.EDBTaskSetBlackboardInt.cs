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
    /// <summary>
    /// Int counterpart of EDBTaskSetBlackboardFloat, with the same field layout and the same rules.
    /// </summary>
    [System.Serializable]
    public struct EDBTaskSetBlackboardInt : ITaskComponent, IBufferElementData, IComponentTimer
    {
        // Variable to look for.
        public SNodeSearch Search;
        
        // Hash to directly fetch the variable
        public int VariableHash;
        
        // Value to set the variable with.
        public IntBlittable SourceValue;

        /// <summary>
        /// Where the variable lives: pinned on the graph, or on the target node's variables.
        /// </summary>
        public VarType Type;

        public struct NodeRef
        {
            public Entity Target;
        }

        /// <summary>
        /// The node whose variables a Component or Hash task writes.
        /// </summary>
        public NodeRef TargetNode;

        public struct IntSource
        {
            public IntBlittable Source;
        }

        /// <summary>
        /// The value to set, as SourceValue.
        /// </summary>
        public IntSource Source => new IntSource { Source = SourceValue };
        /// <summary>
        /// False, so the task is not kept running once it completes.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        
        [field: SerializeField]
        [CreateProperty] public int DefinitionUID { get; set; }
        [field: SerializeField]
        [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
