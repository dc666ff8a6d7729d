// Stand-in for the Unity engine's UnityEngine.Cubemap, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A cube texture's size and format; its faces are not drawn.</summary>
    public sealed class Cubemap : Texture
    {
        public Cubemap(int width, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            height = width;
            format = textureFormat;
        }

        public TextureFormat format { get; }

        public void Apply()
        {
        }
    }
}
