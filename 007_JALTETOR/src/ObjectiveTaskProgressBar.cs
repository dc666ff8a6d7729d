using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Progress bar of an objective task.
    /// </summary>
    public class ObjectiveTaskProgressBar : MonoBehaviour
    {
        /// <summary>
        /// Whether the bar shows the built-up state of the plot.
        /// </summary>
        public bool IsBuiltUp { get; set; }

        public LevelObjective Objective { get; private set; }

        public ObjectiveDefinition Definition { get; private set; }

        public void Set(LevelObjective objective)
        {
            Objective = objective;
            Definition = objective != null ? objective.Definition : null;
        }

        public void Set(ObjectiveDefinition definition)
        {
            Objective = null;
            Definition = definition;
        }
    }
}
