using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A texel map (one texel per tile) that follows the part of the world in view; the texture
    /// is made from the tile map's texture settings.
    /// </summary>
    public class SlidingTexelMap
    {
        /// <summary> The texture holding the texels. </summary>
        public class TexelMapTexture
        {
            public RenderTexture Texture;
        }

        /// <summary> The texels over the world. </summary>
        public class TexelMap
        {
            public TexelMapTexture MapTexture = new TexelMapTexture();
            public RenderTexture Texture => MapTexture.Texture;
        }

        public TileMapConfig Config { get; }
        public TexelMap WorldTexelMap { get; } = new TexelMap();

        public SlidingTexelMap(TileMapConfig config, GameEvents gameEvents)
        {
            Config = config;
            var size = config?.TileMapTexture?.TextureSize ?? new Vector2Int(1, 1);
            WorldTexelMap.MapTexture.Texture = new RenderTexture(size.x, size.y, 0);
        }

        /// <summary> Clears every texel. </summary>
        public void ResetData()
        {
            var texture = WorldTexelMap.Texture;
            if (texture != null)
                WorldTexelMap.MapTexture.Texture = new RenderTexture(texture.width, texture.height, 0);
        }
    }
}
