using UnityEngine;

namespace JALTETOR
{
    public static class TextureStreamStatusExtensions
    {
        /// <summary>
        /// No mip level is ever pending.
        /// </summary>
        public static StreamStatus GetStreamStatus(this Texture2D texture)
        {
            return StreamStatus.NotLoading;
        }
    }
}
