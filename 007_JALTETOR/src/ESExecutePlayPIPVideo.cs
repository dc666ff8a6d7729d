/*
 * Execution system for the PIP video task. UpdateAll runs a main-thread pass over every graph
 * entity that carries the task buffer, but the lambda body is empty. Start only sets the given
 * control state to Running.
 */
using System;
using Unity.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class ESExecutePlayPIPVideo : ESExecuteTask<EDBTaskPlayPIPVideo>
    {
        /// <summary>
        ///     Implement per-task update logic here
        /// </summary>
        protected override void UpdateAll()
        {
            Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskPlayPIPVideo> tasks) =>
            {
            }).Run();
        }

        static void Start(Entity          graphEntity,
                          in  EDBTaskPlayPIPVideo task,
                          ref EDBControlTask       control)
        {
            control.state = ETaskStateFlags.Running;
        }
    }
}
