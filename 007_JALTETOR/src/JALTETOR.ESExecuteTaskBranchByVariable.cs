/*
 * Execution system for branch-by-variable tasks, holding a task query, a profiler marker and
 * shared task blobs looked up by integer key through ITaskBlobIndex.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    public class ESExecuteTaskBranchByVariable : ESExecuteTask<EDBTaskBranchByVariable>, ITaskBlobIndex<TaskBranchByVariableBlob>
    {
        private EntityQuery taskQuery;

        private ProfilerMarker profilerMarker;

        public Dictionary<int, BlobAssetReference<TaskBranchByVariableBlob>> SharedBlobs { get; set; }

        protected override void UpdateAll()
        {
        }

        /// <summary>
        /// Graph and task arrive read-only through [In] ref, while control and transition are
        /// writable references.
        /// </summary>
        private static void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskBranchByVariable task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
        }
    }
}
