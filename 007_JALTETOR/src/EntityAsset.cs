namespace JALTETOR
{
    /// <summary>
    /// An entity reference kept as an asset, so several definitions can share it.
    /// </summary>
    public class EntityAsset : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
        /// <summary> The graph's entity variable this asset names (its index in the graph's entity buffer). </summary>
        public int IndexInBuffer;

        /// <summary> The graph-side form of this asset: the entity variable at IndexInBuffer. </summary>
        public void ConvertToAssetBlittable(out BELLENO.Core.GOOSE.EntityBlittable blittable, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
            blittable = new BELLENO.Core.GOOSE.EntityBlittable { IsNotNull = true, IndexInBuffer = IndexInBuffer };
        }
    }
}
