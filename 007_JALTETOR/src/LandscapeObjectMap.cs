using System;

namespace JALTETOR
{
    /// <summary>
    /// The landscape object brush painted on each cell, width by height.
    /// </summary>
    [Serializable]
    public class LandscapeObjectMap
    {
        public int width;

        public int height;

        public int[] brushes = Array.Empty<int>();
    }
}
