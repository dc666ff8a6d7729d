namespace JALTETOR
{
    /// <summary>
    /// The sizes of the landscape maps stored for a map zone.
    /// </summary>
    public class MetamapLandscapeData
    {
        /// <summary>
        /// The fields are public and set directly. The getters below return them as stored, with no
        /// checks.
        /// </summary>
        public int TerrainMapWidth, TerrainMapHeight;
        public int ObjectMapWidth, ObjectMapHeight;
        public int AttributeMapWidth, AttributeMapHeight;
        public int RandomMapWidth, RandomMapHeight;

        /// <summary>
        /// Width is written before height, and both come straight from the fields.
        /// </summary>
        public void GetTerrainMapSize(out int width, out int height) { width = TerrainMapWidth; height = TerrainMapHeight; }
        public void GetObjectMapSize(out int width, out int height) { width = ObjectMapWidth; height = ObjectMapHeight; }
        public void GetAttributeMapSize(out int width, out int height) { width = AttributeMapWidth; height = AttributeMapHeight; }
        public void GetRandomMapSize(out int width, out int height) { width = RandomMapWidth; height = RandomMapHeight; }
    }
}
