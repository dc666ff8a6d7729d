using System;
using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Validation and event look-ups shared by every kind of task variable.
    /// </summary>
    public static class VarValidationExtensions
    {
        /// <summary>
        /// Checks that the variable is set for the task; a check that fails (a missing variable, or
        /// an exception already met, when given) is raised on the task as an error under the field's
        /// name.
        /// </summary>
        public static void TryValidation<V>(this IVar<V> variable, ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, string name, string errorMessage, SNode.ValidationException exception = null)
        {
            try
            {
                if (exception != null)
                    throw exception;
                if (variable == null)
                    throw new SNode.ValidationException($"{name} is not set");
                owningTask.RaiseValidationIfEmpty(variable, name, context, state, true);
            }
            catch (Exception e)
            {
                owningTask.RaiseValidation($"{errorMessage} ({name}): {e.Message}", context, state, true, Logging.LogLevel.Error);
            }
        }

        /// <summary>
        /// Adds the events the variable's value depends on. A variable is read when its task starts
        /// and raises no events, so nothing is added.
        /// </summary>
        public static void AddEvents<V>(this IVar<V> variable, List<StaticString> events)
        {
        }
    }
}
