/*
 * Keeps one process-wide map from task definition UID to its definition, so a runtime task
 * component can find the definition it was baked from. Definitions go in through
 * RegisterDefinition, come out through GetDefinition, and Clear empties the map.
 */
using System.Collections.Generic;
using BELLENO.Core.Logging;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE {

    public static class TaskDefinitionsDictionary {
        private static Dictionary<int, ITaskDefinition> _definitions = new Dictionary<int, ITaskDefinition>();

        public static D GetDefinition<D>(this ITaskComponent task, Entity graphEntity) where D : ITaskDefinition {
            // The graph entity is not used here. An unregistered UID throws KeyNotFoundException,
            // and a stored definition of another type fails the cast.
            return (D)_definitions[task.DefinitionUID];
        }

        public static void RegisterDefinition(this ITaskDefinition task, Graph debugContext) {
            // The first definition registered for a UID stays. A later one of the same type is
            // ignored, and one of another type is reported as a conflict on the stored definition.
            if (_definitions.TryGetValue(task.UID, out var def)) {
                if (def.GetType() != task.GetType()) {
                    if (def is CoreTaskDefinition d) {
                        d.RaiseValidation($"ValidateData UID conflict ({debugContext.DebugName}).", null, null, false, LogLevel.Error);
                    } else {
                        Log.Error($"Task has UID conflict but is not CoreTaskDefinition.");
                    }
                }
            } else {
                _definitions[task.UID] = task;
            }
        }

        public static void Clear() {
            _definitions = new Dictionary<int, ITaskDefinition>();
        }
    }
}
