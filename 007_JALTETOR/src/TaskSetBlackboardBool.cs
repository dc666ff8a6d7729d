/*
 * Holds the data for a task that sets a boolean blackboard variable: a node search, the variable's
 * name hash and a boolean source. TaskSetBlackboardBoolDefinition fills one buffer element from
 * its authoring fields in CreateBlittable, turning each field into its blittable form.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Properties;
using UnityEngine;
using Unity.Entities;

using UnityEngine.Assertions;

using System.Runtime.InteropServices;
using BELLENO.Core.Entities;
namespace JALTETOR
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EDBTaskSetBlackboardBool : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public SNodeSearch Search;
        public int VariableHash;
        public BoolBlittable SourceValue;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        public bool KeepRunningIfComplete => false;
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    [Serializable]
    public class TaskSetBlackboardBoolDefinition : TaskDefinition<EDBTaskSetBlackboardBool>
    {
        public NodeSearch Search;
        [SerializeReference]
        public StaticString VariableName;
        [SerializeReference]
        public IBool SourceValue;

        public override void CreateBlittable(ref EDBTaskSetBlackboardBool element, GraphDefinition graph)
        {
            element.Search = Search.CreateBlittable();
            // Only the name's RuntimeHash is stored, so the element holds an int and not the
            // StaticString reference.
            element.VariableHash = VariableName.RuntimeHash;
            // A null SourceValue becomes a constant true with IsNotNull set. Otherwise the source
            // builds its own blittable value.
            element.SourceValue = SourceValue == null ? new BoolBlittable { IsNotNull = true, StaticValue = true } : SourceValue.GetBlittable();
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
