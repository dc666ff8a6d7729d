using UnityEngine;

namespace JALTETOR
{
    /// <summary> The shared textures the wall corner effect materials sample. </summary>
    public static class CornerFlowMaterialUtil
    {
        public static Texture SubTileTexture { get; set; }
        public static Texture NoiseTexture { get; set; }
        public static Texture NormalBlendTexture { get; set; }
    }
}
