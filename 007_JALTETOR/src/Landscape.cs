using System;

namespace JALTETOR
{
    /// <summary>
    /// The landscape of one plot layer: its cell attribute, random and object maps, and whether it
    /// changed since the last save.
    /// </summary>
    public class Landscape
    {
        public EPlotLayer PlotLayer = EPlotLayer.None;

        public LandscapeCellAttributeMap cellAttributeMap = new LandscapeCellAttributeMap();

        public LandscapeRandomMap randomMap = new LandscapeRandomMap();

        public LandscapeObjectMap objectMap = new LandscapeObjectMap();

        public bool _NeedsToSave;

        /// <summary>
        /// Clears the landscape objects painted on the cells, optionally marking the landscape for
        /// saving.
        /// </summary>
        public void RemoveLandscapeObjectsFromTileData(bool markNeedsToSave)
        {
            Array.Clear(objectMap.brushes, 0, objectMap.brushes.Length);
            if (markNeedsToSave)
                _NeedsToSave = true;
        }
    }
}
