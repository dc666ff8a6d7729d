// Stand-in for the Unity engine's UnityEngine.Texture, not the real one: only the members this project calls.
using UnityEngine.Experimental.Rendering;

namespace UnityEngine
{
    /// <summary>A texture's size and settings; the player draws nothing.</summary>
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get => wrapModeU; set { wrapModeU = value; wrapModeV = value; wrapModeW = value; } }
        public TextureWrapMode wrapModeU { get; set; }
        public TextureWrapMode wrapModeV { get; set; }
        public TextureWrapMode wrapModeW { get; set; }
        public GraphicsFormat graphicsFormat { get; protected set; } = GraphicsFormat.R8G8B8A8_SRGB;
    }
}
