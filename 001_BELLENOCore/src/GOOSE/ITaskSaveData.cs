/*
 * Per-task save record; IdxInGraph matches the idxInGraph given to ITaskNode.Save.
 */
namespace BELLENO.Core.GOOSE
{
public interface ITaskSaveData
{
    int IdxInGraph { get; set; }
}
}
