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
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        public int antiAliasing { get; set; } = 1;
        public bool enableRandomWrite { get; set; }
        public bool IsCreated() => m_Created;
        private bool m_Created;

        public static RenderTexture active { get; set; }

        public bool Create()
        {
            m_Created = true;
            return true;
        }

        public void Release() => m_Created = false;

        public static RenderTexture GetTemporary(int width, int height) => new RenderTexture(width, height, 0);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => new RenderTexture(width, height, depthBuffer);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) => new RenderTexture(width, height, depthBuffer, format);
        public static void ReleaseTemporary(RenderTexture temp) => temp?.Release();
    }
}
