using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;

namespace JALTETOR
{
    /// <summary>
    /// Helpers the activity task definitions share when baking and validating.
    /// </summary>
    public static class ActivityUtils
    {
        /// <summary>
        /// Moves the task's control into the new execution state: Created is Starting, Running is
        /// Ticking, and Invalid fails the task.
        /// </summary>
        public static void BroadcastTaskState(Unity.Entities.Entity graphEntity, ref EDBControlTask control, ECGraph graph, TaskExecutionState from, TaskExecutionState to)
        {
            control.Status = to switch
            {
                TaskExecutionState.Created => TaskStatus.Starting,
                TaskExecutionState.Running => TaskStatus.Ticking,
                _ => TaskStatus.Fail,
            };
        }

        /// <summary>
        /// Writes a definition's graph variable into the blittable field of the element being baked.
        /// An unset variable leaves the field as it is.
        /// </summary>
        public static class BlittableHelpers
        {
            public static void ProcessEntityCharacter(DynamicEntity_Character source, ref EntityBlittable target, GraphDefinition graph)
            {
                if (source != null)
                    target = source.CreateBlittable();
            }

            public static void ProcessNodeSearch(NodeSearch source, ref SNodeSearch target, GraphDefinition graph)
            {
                target = source.CreateBlittable();
            }

            public static void ProcessDynamicFloat(DynamicFloat source, ref FloatBlittable target, GraphDefinition graph)
            {
                if (source != null)
                    target = ((IFloat)source).GetBlittable();
            }

            public static void ProcessDynamicInt(DynamicInt source, ref IntBlittable target, GraphDefinition graph)
            {
                if (source != null)
                    target = ((IInt)source).GetBlittable();
            }
        }

        /// <summary>
        /// Raises a validation message on the task for each required field left unset.
        /// </summary>
        public class ValidateHelper
        {
            private readonly GraphDefinition _context;
            private readonly CoreTaskDefinition _task;
            private readonly StateDefinition _state;
            private readonly string _description;

            public ValidateHelper(GraphDefinition context, CoreTaskDefinition task, StateDefinition state, string description)
            {
                _context = context;
                _task = task;
                _state = state;
                _description = description;
            }

            public void ValidateIsDefined<TTask, TValue>(Func<TTask, TValue> getter, bool withRuntimeLog) where TTask : CoreTaskDefinition
            {
                ValidateIsDefined(getter, null, withRuntimeLog);
            }

            public void ValidateIsDefined<TTask, TValue>(Func<TTask, TValue> getter, Func<TTask, bool> condition, bool withRuntimeLog) where TTask : CoreTaskDefinition
            {
                TTask task = (TTask)_task;
                if (condition != null && !condition(task))
                    return;
                if (EqualityComparer<TValue>.Default.Equals(getter(task), default))
                    _task.RaiseValidation($"{_description}: {typeof(TValue).Name} is not set.", _context, _state, withRuntimeLog, LogLevel.Warning);
            }
        }
    }
}
