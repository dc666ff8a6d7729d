namespace JALTETOR
{
    /// <summary>
    /// How an item looks for the ground under it; GROUND_SEARCH_NONE when it needs none.
    /// </summary>
    public enum GroundSearchType
    {
        GROUND_SEARCH_NONE
    }
}
