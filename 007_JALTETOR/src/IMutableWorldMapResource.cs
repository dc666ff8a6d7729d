namespace JALTETOR
{
    /// <summary>
    /// The map resource of a zone that the game changes and saves: its size in tiles and its
    /// landscape data.
    /// </summary>
    public interface IMutableWorldMapResource
    {
        void GetTileDimensions(out int width, out int height);

        MetamapLandscapeData GetLandscapeData();
    }
}
