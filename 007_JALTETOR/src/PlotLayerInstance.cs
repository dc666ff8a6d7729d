using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Checks between the layers of a plot.
    /// </summary>
    public static class PlotLayerInstance
    {
        /// <summary>
        /// Two layers may not hold the same item: each item on both is added to invalidItems and
        /// the result is false.
        /// </summary>
        public static bool IsLayerContentValidCoExistent(LevelEditorPlotLayer plotLayer1, LevelEditorPlotLayer plotLayer2, out string invalidDescription, List<GameItemInstance> invalidItems)
        {
            invalidDescription = string.Empty;
            List<GameItemInstance> items2 = plotLayer2.Items;
            int invalidCount = 0;
            foreach (GameItemInstance item in plotLayer1.Items)
            {
                if (items2.Contains(item))
                {
                    invalidItems?.Add(item);
                    invalidCount++;
                }
            }
            if (invalidCount > 0)
                invalidDescription = invalidCount + " item(s) on both " + plotLayer1.PlotLayerType + " and " + plotLayer2.PlotLayerType + ".";
            return invalidCount == 0;
        }
    }
}
