/*
 * Task definition whose runtime data is EDBTaskIsInSummerBreak; its validation override performs
 * no checks.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[System.Serializable]
public partial class TaskIsInSummerBreak : TaskDefinition<EDBTaskIsInSummerBreak>
{
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

}
