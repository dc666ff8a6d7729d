// Stand-in for the Unity engine's UnityEngine.CubemapArray, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>Cube textures in layers: size, count and format.</summary>
    public sealed class CubemapArray : Texture
    {
        public CubemapArray(int faceSize, int cubemapCount, TextureFormat textureFormat, bool mipChain) : this(faceSize, cubemapCount, textureFormat, mipChain, false)
        {
        }

        public CubemapArray(int faceSize, int cubemapCount, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            width = faceSize;
            height = faceSize;
            this.cubemapCount = cubemapCount;
            format = textureFormat;
        }

        public int cubemapCount { get; }
        public TextureFormat format { get; }

        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }
    }
}
