namespace JALTETOR
{
    /// <summary>
    /// A float value kept as an asset, so several definitions can share it.
    /// </summary>
    public class FloatAsset : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
