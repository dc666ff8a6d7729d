/*
 * Pairs a serializable task element, which holds a variable type, int, float and bool comparison
 * operands, a failure transition and a shared blob reference, with an authoring definition that
 * fills it. CreateBlittable copies the variable type and turns each of the three comparison
 * sources into its blittable form. AppendBlittable then lets each source append its part against
 * the runtime graph, working on the fields CreateBlittable writes. SetBlob writes the int, float
 * and bool range lists into pick arrays of a shared blob.
 */
using System;
using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskBranchByVariable : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        public VarType VariableType;

        public IntBlittable CompareToInt;

        public FloatBlittable CompareToFloat;

        public BoolBlittable CompareToBool;

        public TransitionBlittable TransitionFail;

        public BlobAssetReference<TaskBranchByVariableBlob> SharedJobBlob;

        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    [Serializable]
    public class TaskBranchByVariableDefinition : TaskDefinition<EDBTaskBranchByVariable>, ITaskDefinitionBlob<TaskBranchByVariableBlob>
    {
        public VarType VariableType;

        [SerializeReference]
        public IInt CompareToInt;

        [SerializeReference]
        public IFloat CompareToFloat;

        [SerializeReference]
        public IBool CompareToBool;

        public List<RangeIntDefinition> IntRanges;

        public List<RangeFloatDefinition> FloatRanges;

        public List<RangeBoolDefinition> BoolRanges;

        public override void CreateBlittable(ref EDBTaskBranchByVariable element, GraphDefinition graph)
        {
            base.CreateBlittable(ref element, graph);
            element.VariableType = VariableType;
            // All three operands are converted whatever VariableType holds, so every call uses
            // each of the three source fields.
            element.CompareToInt = CompareToInt.GetBlittable();
            element.CompareToBool = CompareToBool.GetBlittable();
            element.CompareToFloat = CompareToFloat.GetBlittable();
        }

        protected override void AppendBlittable(ref EDBTaskBranchByVariable element, Graph graph)
        {
            base.AppendBlittable(ref element, graph);
            // Runs in the same int, bool, float order as CreateBlittable and works on the element
            // fields that method writes.
            CompareToInt.AppendComponent(ref element.CompareToInt, graph);
            CompareToBool.AppendComponent(ref element.CompareToBool, graph);
            CompareToFloat.AppendComponent(ref element.CompareToFloat, graph);
        }

        public void SetBlob(ref TaskBranchByVariableBlob blob, BlobBuilder builder, Graph graph)
        {
            // The three ref locals all alias the same blob, and each pick array goes into its own
            // field of it.
            ref TaskBranchByVariableBlob intBlobRef = ref blob;
            // A null range list gives a null list here, which Construct turns into an empty blob
            // list, as it does an empty one.
            List<IntPick> intPicks = IntRanges?.ConvertAll((RangeIntDefinition x) => x.ToBlittable());
            // The null-conditional ToArray passes null on, not an empty array, when no range list
            // exists.
            builder.Construct(ref intBlobRef.IntPicks, intPicks?.ToArray());
            ref TaskBranchByVariableBlob floatBlobRef = ref blob;
            List<FloatPick> floatPicks = FloatRanges?.ConvertAll((RangeFloatDefinition x) => x.ToBlittable());
            builder.Construct(ref floatBlobRef.FloatPicks, floatPicks?.ToArray());
            ref TaskBranchByVariableBlob boolBlobRef = ref blob;
            List<BoolPick> boolPicks = BoolRanges?.ConvertAll((RangeBoolDefinition x) => x.ToBlittable());
            builder.Construct(ref boolBlobRef.BoolPicks, boolPicks?.ToArray());
        }

        public override List<StaticString> GetEvents()
        {
            // Reports no events by returning null rather than an empty list.
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Adds no checks of its own beyond the base validation.
            base.ValidateDataInternal(context, state, withRuntimeLog);
        }
    }
}
