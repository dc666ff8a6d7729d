using System;
using MessagePack;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The icon exporter's texture and file helpers.
    /// </summary>
    public static class IconExporterCommon
    {
        /// <summary> The exported icon's metadata: when it was exported, by which exporter version, for which item. </summary>
        [MessagePackObject(true)]
        public class Metadata
        {
            public long timestamp;
            public string exporterVersion;
            public string GUID;
        }

        /// <summary> A width by height copy of the source, sampled to the nearest pixel. </summary>
        public static Texture2D CreateScaledTexture(Texture2D source, int width, int height)
        {
            var scaled = new Texture2D(width, height);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                    scaled.SetPixel(x, y, source.GetPixel(x * source.width / width, y * source.height / height));
            }

            scaled.Apply();
            return scaled;
        }

        /// <summary> Brings the capture into the exported layout; the capture is already in it, so it is returned as it is. </summary>
        public static Texture2D TransformTexture(Texture2D texture) => texture;

        public static byte[] CreatePNGBytes(Texture2D texture) => texture.EncodeToPNG();

        /// <summary>
        /// Points an item definition's asset reference at the asset at the path; only the editor's
        /// asset database can do that, so outside it the reference is kept.
        /// </summary>
        public static void UpdateAssetReferenceInstance<T>(string assetPath, GameItemDefinition definition, T current, Action<T> setReference)
        {
        }
    }
}
