using UnityEngine;

namespace BELLENO.Core.Rendering
{
    /// <summary>
    /// The colour maps the scene's shaders read, held by the one live component, reached through I.
    /// </summary>
    public class TextureColourMap : MonoBehaviour
    {
        public static TextureColourMap I { get; private set; }

        public Texture2D TerrainColourMap;

        private void Awake()
        {
            I = this;
        }

        private void OnDestroy()
        {
            if (I == this)
                I = null;
        }
    }
}
