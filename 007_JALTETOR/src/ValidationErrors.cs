using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;

namespace JALTETOR
{
    /// <summary>
    /// Checks that task definitions share when their graph is validated; a failed check is logged
    /// against the task or the graph.
    /// </summary>
    public static class ValidationErrors
    {
        /// <summary>
        /// A task field that must hold a component, but holds none.
        /// </summary>
        public static void CheckComponent(string graphName, CoreTaskDefinition task, string stateName, string fieldName, object component, bool withRuntimeLog)
        {
            if (component == null)
            {
                task.RaiseValidation($"{graphName}/{stateName}: {task.Name} {fieldName} is not set.", null, null, withRuntimeLog, LogLevel.Error);
            }
        }

        /// <summary>
        /// A transition event that no transition of the state leaves by.
        /// </summary>
        public static void CheckTransition(GraphDefinition context, StateDefinition state, StaticString transition, bool withRuntimeLog)
        {
            if (transition == null || context.GetTransitionBlittable(transition.RuntimeHash, state.ID).IsInvalid)
            {
                Log.Warning(context, LogChannels.GOOSE, $"{context.name}/{state.Name}: no transition for event {transition?.Get()}.");
            }
        }
    }
}
