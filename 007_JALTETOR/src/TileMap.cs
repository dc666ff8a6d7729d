using UnityEngine;

namespace JALTETOR
{
    /// <summary> A map of per-tile values kept in a texture. </summary>
    public class TileMap
    {
        /// <summary> The texture a tile map is written into and the shader property it is bound to. </summary>
        public class TileMapTextureConfig
        {
            public Vector2Int TextureSize;
            public RenderTextureFormat TextureFormat;
            public FilterMode TextureFilterMode;
            public int ShaderParameterID;
        }
    }
}
