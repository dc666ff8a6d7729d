using System;

namespace JALTETOR
{
    /// <summary>
    /// A brush the landscape object map paints with: what kind of object it puts on a cell.
    /// </summary>
    [Serializable]
    public struct LandscapeObjectBrush
    {
        public LandscapeObjectBrushType brushType;
    }
}
