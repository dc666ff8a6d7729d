using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Checks a level against its scenario's limits: a plot must lie within the floor area limits
    /// (on x and z).
    /// </summary>
    public static class ScenarioChecker
    {
        /// <summary>
        /// Checks the plot given; failedPlot is the plot when it is out of the limits. Without a plot
        /// there is nothing to check.
        /// </summary>
        public static void ValidateScenario(Scenario scenario, FloorAreaPlotInstance singlePlotToValidate, out FloorAreaPlotInstance failedPlot, out bool bAllValid, out string invalidDescription)
        {
            failedPlot = null;
            bAllValid = true;
            invalidDescription = string.Empty;
            if (scenario == null || singlePlotToValidate == null)
                return;

            Bounds bounds = singlePlotToValidate.Bounds;
            if (bounds.min.x < scenario.FloorAreaLimits.Min.x || bounds.min.z < scenario.FloorAreaLimits.Min.y ||
                bounds.max.x > scenario.FloorAreaLimits.Max.x || bounds.max.z > scenario.FloorAreaLimits.Max.y)
            {
                failedPlot = singlePlotToValidate;
                bAllValid = false;
                invalidDescription = $"{singlePlotToValidate.EditorName} lies outside the scenario's floor area limits";
            }
        }
    }
}
