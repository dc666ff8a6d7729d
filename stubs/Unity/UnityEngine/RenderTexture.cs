// Stand-in for the Unity engine's UnityEngine.RenderTexture, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A render target's size and format; nothing is rendered into it.</summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool IsCreated() => m_Created;
        private bool m_Created;

        public static RenderTexture active { get; set; }

        public bool Create()
        {
            m_Created = true;
            return true;
        }

        public void Release() => m_Created = false;
    }
}
