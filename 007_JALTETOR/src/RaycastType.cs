namespace JALTETOR
{
    /// <summary>
    /// What a floor-area raycast picked: a whole cell or a vertex between cells.
    /// </summary>
    public enum RaycastType
    {
        Cell,
        Vertex,
    }
}
