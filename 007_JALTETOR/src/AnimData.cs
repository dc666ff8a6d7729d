using System.Collections.Generic;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// The animation definition database: the hashes of the enabled animation definitions.
    /// </summary>
    public class AnimData
    {
        public static AnimData Instance { get; } = new AnimData();

        public readonly HashSet<int> Definitions = new HashSet<int>();

        /// <summary>
        /// Valid once built, i.e. holding definitions.
        /// </summary>
        public bool IsValid() => Definitions.Count > 0;

        /// <summary>
        /// Whether the animation the task triggers is an enabled definition.
        /// </summary>
        public bool Validate(bool syncRandom, TaskTriggerInteractAnimDefinition task, GraphDefinition graph, GraphContext context, StateDefinition state, bool withRuntimeLog)
        {
            return Definitions.Contains(task.Blittable.AnimDefinitionHash);
        }
    }
}
