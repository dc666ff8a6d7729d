/*
 * Starts the random-event task by picking one child at random, and does nothing in its bulk
 * update.
 */
using System.Collections.Generic;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskRandomEvent : ESExecuteTask<EDBTaskRandomEvent>, ISystemPauseWithGame, ITaskBlobIndex<TaskRandomEventBlob>
    {
        protected override void UpdateAll() { }
        public Dictionary<int, BlobAssetReference<TaskRandomEventBlob>> SharedBlobs { get; set; }

        private static void Start(Entity graphEntity, in EDBTaskRandomEvent task, ref EDBControlTask control, ref TransitionBlittable transition, ref Random random)
        {
            control.State = ETaskControlState.Running;
            control.StartTime = float.NaN;
            control.StartValue = 0;
            // NextInt excludes its upper bound, so the +1 makes MaxChild reachable. With MinChild
            // 1 and MaxChild 3, the pick is 1, 2 or 3.
            control.ChosenChild = (short)random.NextInt(task.MinChild, task.MaxChild + 1);
        }
    }
}
