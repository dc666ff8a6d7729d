using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Names of plot layers for the level editor's messages.
    /// </summary>
    public static class LevelEditorUtil
    {
        public static string GetPlotLayerString(EPlotLayer plotLayer) => plotLayer.ToString();

        /// <summary>
        /// The names of the plot layers from firstLayer up, joined by the separator; None first
        /// when includeNone is set.
        /// </summary>
        public static string GetPlotLayersString(int firstLayer, bool includeNone, string separator)
        {
            var names = new List<string>();
            if (includeNone)
                names.Add(EPlotLayer.None.ToString());
            for (int layer = firstLayer; layer < (int)EPlotLayer.NumLayers; layer++)
                names.Add(((EPlotLayer)layer).ToString());
            return string.Join(separator, names);
        }
    }
}
