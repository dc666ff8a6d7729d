namespace JALTETOR
{
    /// <summary>
    /// A float value kept as an asset, so several definitions can share it.
    /// </summary>
    public class FloatAsset : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
        public float Value;

        /// <summary> The graph-side form of this asset: a static variable holding Value. </summary>
        public void ConvertToAssetBlittable(out BELLENO.Core.GOOSE.FloatBlittable blittable, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
            blittable = new BELLENO.Core.GOOSE.FloatBlittable { IsNotNull = true, StaticValue = Value };
        }
    }
}
