using BELLENO.Core.GOOSE;

namespace JALTETOR;

[System.Serializable]
public partial class TaskIsInSummerBreak : TaskDefinition<EDBTaskIsInSummerBreak>
{
}
