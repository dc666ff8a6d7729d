using UnityEngine;

namespace JALTETOR
{
    public static class TextureStreamStatusExtensions
    {
        /// <summary>
        /// Textures here are held whole in memory once loaded, so no mip level is ever pending.
        /// </summary>
        public static StreamStatus GetStreamStatus(this Texture2D texture)
        {
            return StreamStatus.NotLoading;
        }
    }
}
