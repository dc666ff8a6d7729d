/*
 * For each enabled graph, every ready send-event task has its control entry deferred and is then
 * started. Start resolves the task's node search into the shared recipient list and sends the
 * event hash to all recipients in one SendEventMultiple call with the task's priority. Logs name
 * the sender by the character on the search's node, or by the graph entity when that character is
 * Char.Null.
 */
using JALTETOR;
using BELLENO.Core.GOOSE;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.Utils;
using Unity.Entities;
using Unity.Profiling;
using Unity.Jobs;
using System.Text;
using BELLENO.Core.Logging;
namespace JALTETOR
{
    public class ESExecuteTaskSendEvent : ESExecuteTask<EDBTaskSendEvent>
    {
        /// <summary>
        /// Reused for every task; it is cleared before each search, so it holds only the current
        /// task's recipients for Search.Get, SendEventMultiple and the log.
        /// </summary>
        private BELLENOList<Node> _recipientsCache;

        protected override void UpdateAll()
        {
            base.UpdateAll();

            Entities
                .WithAll<EnabledTask>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskSendEvent> tasks) =>
                {
                    for (int i = 0; i < tasks.Length; ++i)
                    {
                        var task = tasks[i];
                        // Same scaled delta as the release system: a zero TimeScale gives 0, and a
                        // negative TimeScale divides by 1.
                        if (!taskControls[task.IdxInGraph].ReadyCheck(World.Time, (float)(graph.TimeScale == 0 ? 0f : (float)World.Time.DeltaTime / (graph.TimeScale > 0 ? graph.TimeScale : 1.0f)), task.KeepRunningIfComplete))
                        {
                            continue;
                        }
                        // Deferred before Start so that Start works on the updated control entry
                        // through the ref.
                        taskControls[task.IdxInGraph] = taskControls[task.IdxInGraph].DeferExecute(graph.TimeScale);
                        Start(graphEntity, ref graph, ref task, ref taskControls.ElementAt(task.IdxInGraph));
                    }
                }).WithoutBurst().Run();
        }

        private void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskSendEvent task, ref EDBControlTask control)
        {
            // The character on the search's own node serves as the sender for logging and the null
            // check below.
            Char @char = base.EntityManager.GetComponentData<Char>(task.Search.Node.Entity);
            if (Log.IsAnyEnabled)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Event: ");
                stringBuilder.Append(task.EventHash);
                string logMessage = stringBuilder.ToString();
                if (!(@char == Char.Null))
                {
                    task.LogWithTime( this.World.Time, base.World, @char.GUIDName.ToString(), logMessage);
                }
                else
                {
                    task.LogWithTime( this.World.Time, base.World, "Graph: " + graphEntity, logMessage);
                }
            }

            this._recipientsCache.Clear();
            // Get fills _recipientsCache and returns the number of recipients found.
            int recipientCount = task.Search.Get( this.World, base.AvailableSearchNodes, base.SearchCache, _recipientsCache);
            // With no recipients and no sender character, Start returns before sending; with a
            // character, it only logs and still calls SendEventMultiple with the empty list.
            if (recipientCount == 0)
            {
                if (@char == Char.Null)
                {
                    if (Log.IsAnyEnabled)
                    {
                        UnityEngine.Debug.LogError("Original entity or owner is null: graph: " + graphEntity);
                    }
                    return;
                }

                if (Log.IsAnyEnabled)
                {
                    task.LogWithTime( this.World.Time, base.World, @char, "No node to send an event");
                }
            }
            Executor.SendEventMultiple( base.EntityManager, this._recipientsCache, task.EventHash, task.HighPriority);
            if (Log.IsAnyEnabled)
            {
                UnityEngine.Debug.LogWarning("ANTEST_EVENT SENT EVENT: " + @char.GUIDName.ToString() + " Sent recipients: " + RecipientsToString( this._recipientsCache) + " HighPriority: " + task.HighPriority);
            }
        }


        /// <summary>
        /// Joins each recipient's character GUIDName followed by a comma, so recipients A and B
        /// give "[A,B,]" and an empty list gives "[]".
        /// </summary>
        private string RecipientsToString(IReadOnlyList<Node> recipients)
        {
            var sb = new StringBuilder();
            sb.Append("[");
            foreach (var recipient in recipients)
            {
                sb.Append(base.EntityManager.GetComponentData<Char>(recipient.Entity).GUIDName + ",");
            }
            sb.Append("]");
            return sb.ToString();
        }
    }
}
