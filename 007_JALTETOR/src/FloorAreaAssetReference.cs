namespace JALTETOR
{
    /// <summary>
    /// A reference from a plot to a floor area asset.
    /// </summary>
    public class FloorAreaAssetReference
    {
        public FloorArea Asset;

        public FloorArea GetObject() => Asset;
    }
}
