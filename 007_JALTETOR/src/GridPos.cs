namespace JALTETOR
{
    /// <summary>
    /// A position on the grid in cells, which may fall between cells.
    /// </summary>
    public struct GridPos
    {
        public float X;
        public float Y;

        public GridPos(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
