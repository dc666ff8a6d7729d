namespace JALTETOR
{
    /// <summary>
    /// The kind of a landscape object brush: Blank paints nothing, Invalid marks a cell where no
    /// object may go.
    /// </summary>
    public enum LandscapeObjectBrushType
    {
        Blank = 0,
        Invalid = 1
    }
}
