/*
 * Declares an execution system for branch-by-actions task elements that holds a dictionary of
 * shared blobs keyed by int. Creation, the update pass and Start have empty bodies, and Start only
 * sets its transition to the default value.
 */
using Unity.Entities;

namespace JALTETOR
{
    public class ESExecuteTaskBranchByActions : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskBranchByActions>, BELLENO.Core.GOOSE.ITaskBlobIndex<TaskBranchByActionsBlob>
    {
        public System.Collections.Generic.Dictionary<int, Unity.Entities.BlobAssetReference<TaskBranchByActionsBlob>> SharedBlobs { get; set; }

        protected override void OnCreate()
        {
        }

        protected override void UpdateAll()
        {
        }

        private static void Start(in EDBTaskBranchByActions task, ref BELLENO.Core.GOOSE.EDBControlTask control, out BELLENO.Core.GOOSE.TransitionBlittable transition, ActionType actionType)
        {
            transition = default;
        }
    }
}
