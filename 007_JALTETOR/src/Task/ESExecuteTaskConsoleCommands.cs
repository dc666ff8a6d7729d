/*
 * Entities system that, for each graph entity, walks its console-command tasks and logs the
 * command of every task whose control is starting.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityConsole;

namespace JALTETOR.Task
{
    public class ESExecuteTaskConsoleCommands : ESExecuteTask<EDBTaskConsoleCommands>
    {
        protected override void UpdateAll()
        {
            // WithoutBurst and Run keep this on the main thread, since logging and ToString are
            // managed calls.
            Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskConsoleCommands> tasks) =>
            {
                for (var i = 0; i < tasks.Length; i++)
                {
                    // Task i pairs with control i by index; ElementAt hands back a reference into
                    // the buffer.
                    Start(graphEntity, tasks[i], ref taskControls.ElementAt(i));
                }
            }).WithoutBurst().Run();
        }

        private static void Start(Entity graphEntity, in EDBTaskConsoleCommands task, ref EDBControlTask control)
        {
            // Controls in any other state are skipped, and the state is left unchanged here.
            if (control.State != ETaskControlState.Starting)
            {
                return;
            }
            DroidTools.Console.Log(task.Command.ToString());
        }
    }
}
