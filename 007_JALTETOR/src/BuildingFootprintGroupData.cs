namespace JALTETOR
{
    /// <summary> A group of building footprints sharing one tileset. </summary>
    public class BuildingFootprintGroupData
    {
        public BuildingTilesetDefinition TilesetDef;
    }
}
