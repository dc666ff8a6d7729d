using System;
using System.Collections.Generic;
using BELLENO.Core.Logging;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

namespace BELLENO.Core.GOOSE {
    /// <summary>
    /// Non-template dependent task
    /// </summary>
    [Serializable]
    public abstract class CoreTaskDefinition {
        /// <summary>
        /// Name of the task in validation messages: its definition type.
        /// </summary>
        public string Name => GetType().Name;

        /// <summary>
        /// SerializeReference stores the event by reference, so it may stay null and may hold a
        /// subclass.
        /// </summary>
        [SerializeReference]
        public StaticString SuccessEvent;
        [SerializeReference]
        public StaticString FailEvent;

#region Validation
        /// <summary>
        /// Holds only the latest raised message and level, because each RaiseValidation overwrites
        /// both.
        /// </summary>
        public string ValidationText { get; protected set; } = null;
        public LogLevel ValidationLevel { get; protected set; } = LogLevel.Information;
        protected virtual void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

        public virtual List<StaticString> GetEvents() => events;

        /// <summary>
        /// The events the task raises, as its subclasses list them.
        /// </summary>
        protected List<StaticString> events = new List<StaticString>();

        /// <summary>
        /// The node searches the task registers as its child nodes; a node's id is its place here.
        /// </summary>
        protected List<NodeSearch> childNodes = new List<NodeSearch>();

        /// <summary>
        /// Registers the search as a child node of the task (once) and gives its id.
        /// </summary>
        protected int GetChildNodeId(NodeSearch node) {
            int id = childNodes.IndexOf(node);
            if (id < 0) {
                id = childNodes.Count;
                childNodes.Add(node);
            }
            return id;
        }

        /// <summary>
        /// The state index a search holds when it points at no other state.
        /// </summary>
        protected const int StateNoneIndex = -1;

        /// <summary>
        /// Raises the statement as a validation error of the task in the state.
        /// </summary>
        public void AddValidationErrorStatement(GraphDefinition context, BurstableString statement, StateDefinition state) =>
            RaiseValidation(statement.ToString(), context, state, true, LogLevel.Error);
        public void ValidateData(GraphDefinition context, StateDefinition state, bool withRuntimeLog) => ValidateDataInternal(context, state, withRuntimeLog);
        
        public void RaiseValidation(string text, GraphDefinition context, StateDefinition state, bool withRuntimeLog, LogLevel level) {
            // With a null context the text starts with ": ".
            ValidationText = $"{context?.Name}: {text}";
            ValidationLevel = level;
            // Levels not listed here are stored without logging.
            switch (level) {
                case LogLevel.Error:
                    Log.Error(context, $"{ValidationText}");
                    break;
                case LogLevel.Warning:
                    Log.Warning(context, LogChannels.GOOSE, $"{ValidationText}");
                    break;
                case LogLevel.Information:
                    Log.Info(context, LogChannels.GOOSE, $"{ValidationText}");
                    break;
            }
        }
        
        public void RaiseValidationIfEmpty<V>(IVar<V> variable, string name, GraphDefinition context, StateDefinition state, bool withRuntimeLog, LogLevel level = LogLevel.Warning) {
            // Only a null name counts here; the next method also catches empty names through
            // IsNullOrEmpty.
            if (variable.GetName() == null) {
                RaiseValidation($"{GetType().Name} {name} name is not set.", context, state, withRuntimeLog, level);
            }
        }
        
        public void RaiseValidationIfNullOrEmpty<V>(IVar<V> variable, string name, GraphDefinition context, StateDefinition state, bool withRuntimeLog, LogLevel level = LogLevel.Warning) {
            if (variable.IsNullOrEmpty()) {
                RaiseValidation($"{GetType().Name} {name} name is not set.", context, state, withRuntimeLog, level);
            }
        }

        /// <summary>
        /// Raises an error when the condition holds and the static value is empty.
        /// </summary>
        protected void ValidateStaticDataNotNullIf<V>(bool condition, IVar<V> data, string name) {
            if (condition && (data == null || data.IsEmpty(null))) {
                RaiseValidation($"{Name} {name} is not set.", null, null, false, LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises an error when the condition holds and the value is missing.
        /// </summary>
        protected void ValidateDataNotNullIf(bool condition, UnityEngine.Object data, string name) {
            if (condition && data == null) {
                RaiseValidation($"{Name} {name} is not set.", null, null, false, LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises an error when the search names no node to start from.
        /// </summary>
        protected void ValidateChildNodeNotNull(NodeSearch node, string name) {
            if (node.Unassigned) {
                RaiseValidation($"{Name} {name} is not set.", null, null, false, LogLevel.Error);
            }
        }
#endregion
        
        
        public bool Contains(ITaskNode node) {
            // Matches by reference, or by UID when this instance is itself an ITaskNode.
            return this == node || (this is ITaskNode self && node.UID == self.UID);
        }
        
        /// <summary>
        /// A single task counts only itself.
        /// </summary>
        public int CountNodesRecursive() {
            return 1;
        }
    }
}
