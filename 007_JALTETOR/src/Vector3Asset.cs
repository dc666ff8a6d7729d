using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class Vector3Asset : ScriptableObjectWithID
    {
        public UnityEngine.Vector3 Value;

        /// <summary> The graph-side form of this asset: a static variable holding Value. </summary>
        public void ConvertToAssetBlittable(out BELLENO.Core.GOOSE.Vector3Blittable blittable, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
            blittable = new BELLENO.Core.GOOSE.Vector3Blittable { IsNotNull = true, StaticValue = Value };
        }
    }
}
