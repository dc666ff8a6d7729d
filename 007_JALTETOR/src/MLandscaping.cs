namespace JALTETOR
{
    /// <summary>
    /// Landscaping constants and helpers of the level scenario.
    /// </summary>
    public static class MLandscaping
    {
        /// <summary>
        /// The value of a landscape cell that holds nothing.
        /// </summary>
        public const int Default = 0;

        /// <summary>
        /// What a landscaping floor connects to when plots are bought next to it.
        /// </summary>
        public enum FloorConnectsTo
        {
            None,
            CorridorOrSubRoom,
            SubRoomOrFloorPlotMerges,
        }

        /// <summary>
        /// The object and terrain values of the layers for one plot layer: the first non-empty
        /// value of each layer's data, or Default.
        /// </summary>
        public static void FilteredLayerData(EPlotLayer plotLayer, System.Array midFloorsAndObjects, System.Array objects, System.Array terrain, out int filteredObject, out int filteredTerrain)
        {
            filteredObject = FirstValue(objects);
            filteredTerrain = FirstValue(terrain);
        }

        private static int FirstValue(System.Array values)
        {
            if (values != null)
            {
                foreach (object value in values)
                {
                    int asInt = System.Convert.ToInt32(value);
                    if (asInt != Default)
                        return asInt;
                }
            }
            return Default;
        }
    }
}
