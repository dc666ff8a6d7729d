/*
 * Task-execution system tied to the set-job-failed element type, marked with the pause-with-game
 * interface.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskSetJobFailed : ESExecuteTask<EDBTaskSetJobFailed>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
        }

        private static void Start(in ECGraph ecGraph, ref EDBControlTask control)
        {
        }
    }
}
