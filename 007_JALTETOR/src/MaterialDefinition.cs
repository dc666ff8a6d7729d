using UnityEngine;

namespace JALTETOR
{
    /// <summary> Names the material a prefab's effect is drawn with. </summary>
    public class MaterialDefinition : MonoBehaviour
    {
        public Material _material;
    }
}
