using System;
using System.Linq;
using UnityEngine;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Represents a serializable ECS task used for task control, status tracking, and hierarchical organization.
    /// </summary>
    /// <remarks><para>
    /// <see cref="EDBControlTask"/> is a key component in the orchestration of tasks within the Unity ECS environment.
    /// It wraps the execution state, hierarchical relationships, and status for a single task or node in a task tree.
    /// This structure is central to supporting advanced task execution, safe interruption, and parent-child task flows.
    /// </para>
    /// <para>
    /// The struct is blittable-compatible and designed to be added as a buffer element to ECS entities, providing
    /// a robust mechanism for managing tasks and their relationships in a data-oriented way.
    /// </para>
    /// </remarks>
    [Serializable]
    public partial struct EDBControlTask : IBufferElementData
    {
        /// <summary>
        /// Represents the type of node in the task graph, such as CONTROL, Selector, or Sequence.
        /// This value determines the behavior and processing of the node within the context of its parent or sibling nodes.
        /// </summary>
        public TaskNodeType Type;

        /// <summary>
        /// UID of the task or decorator definition this control entry runs.
        /// </summary>
        public int UID;

        /// <summary>
        /// Represents the index of the current task within the task graph, which corresponds to its position within the hierarchy.
        /// </summary>
        public int IdxInGraph;

        /// <summary>
        /// Represents the minimum index of the children tasks associated with the current task.
        /// This value determines the range of child tasks managed by the task system.
        /// </summary>
        public int ChildrenMinIndex;

        /// <summary>
        /// Represents the maximum index of the children tasks associated with the current task.
        /// This value is used to define the range of child tasks managed by the controlling task node.
        /// </summary>
        public int ChildrenMaxIndex;

        /// <summary>
        /// Represents the current status of the task, indicating whether the task is inactive, failed, successful, or currently running.
        /// </summary>
        public TaskStatus Status;

        /// <summary>
        /// Indicates whether the current frame is the first frame for the task.
        /// </summary>
        public bool FirstFrame;

        /// <summary>
        /// Set when a task system opens the task; TickCount counts its ticks since then.
        /// </summary>
        public bool IsOpened;
        public int TickCount;

        public bool IsIdle => Status == TaskStatus.Pending;
        public bool IsInside => Status == TaskStatus.Starting || Status == TaskStatus.Ticking;
        public bool IsCompleted { get => Status == TaskStatus.Success; set => Status = value ? TaskStatus.Success : TaskStatus.Ticking; }
        public bool IsError => Status == TaskStatus.Fail;

        /// <summary>
        /// Resets the current instance to its initial state by clearing its status and updating the first frame flag.
        /// </summary>
        /// <remarks>This method is typically used to prepare the instance for reuse or to ensure it
        /// begins from a default state.</remarks>
        /// <param name="controls">A buffer containing control elements that may include information about the current state of the instance.</param>
        public void Reset(DynamicBuffer<EDBControlTask> controls)
        {
            // Update control variables
            Status               = TaskStatus.Pending;
            // Setting FirstFrame lets the next update treat the task as freshly started; the
            // controls buffer is not touched here, so the caller must write this copy back into
            // its slot.
            FirstFrame = true;

        }
    }
}
