/*
 * Static texture helpers with profiler markers and a shared set of uncompressed texture formats.
 */
using System.Collections.Generic;
using Unity.Jobs;
using Unity.Collections;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Profiling;
using Unity.Profiling;

namespace BELLENO.Core.Utils
{
    public static class TextureUtils
    {
        /// <summary>
        /// Static and not readonly, so any code in this class can reassign these markers.
        /// </summary>
        private static ProfilerMarker _TextureUtils_TakeScreenShotAsBytes_Marker;
        private static ProfilerMarker _TextureUtils_TakeScreenShotAsBytes_Render_Marker;
        private static ProfilerMarker _TextureUtils_TakeScreenShotAsBytes_ReadPixels_Marker;
        private static ProfilerMarker _TextureUtils_TakeScreenShotAsBytes_EncodeToPNG_Marker;

        /// <summary>
        /// Only the reference is readonly; any caller can still add formats to this shared set or
        /// remove them.
        /// </summary>
        public static readonly HashSet<TextureFormat> UncompressedFormats;

        /// <summary>
        /// Width and height default to 0 when left out.
        /// </summary>
        public static byte[] TakeScreenShotAsBytes(Camera camera, int width = 0, int height = 0)
        {
            return null;
        }
    }
}
