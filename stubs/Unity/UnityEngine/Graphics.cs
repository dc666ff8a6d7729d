// Stand-in for the Unity engine's UnityEngine.Graphics, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>Drawing calls: nothing is drawn; texture copies copy the pixels held in memory.</summary>
    public static class Graphics
    {
        public static void CopyTexture(Texture src, Texture dst)
        {
            if (src is Texture2D s && dst is Texture2D d) d.SetPixels(s.GetPixels());
        }

        /// <summary>
        /// Mip levels and srcElement are ignored here, and the whole texture is copied; Unity
        /// copies just the chosen element and mip.
        /// </summary>
        public static void CopyTexture(Texture src, int srcElement, int srcMip, Texture dst, int dstElement, int dstMip)
        {
            if (src is Texture2D s && dst is Texture2D d) d.SetPixels(s.GetPixels());
            else if (src is Texture2D s2 && dst is Texture2DArray array) array.SetPixels(s2.GetPixels(), dstElement);
        }

        public static void CopyTexture(Texture src, int srcElement, Texture dst, int dstElement) => CopyTexture(src, srcElement, 0, dst, dstElement, 0);

        public static void CopyTexture(Texture src, int srcElement, int srcMip, int srcX, int srcY, int srcWidth, int srcHeight, Texture dst, int dstElement, int dstMip, int dstX, int dstY)
        {
            if (!(src is Texture2D s)) return;
            for (int y = 0; y < srcHeight; y++)
            {
                for (int x = 0; x < srcWidth; x++)
                {
                    Color c = s.GetPixel(srcX + x, srcY + y);
                    if (dst is Texture2D d) d.SetPixel(dstX + x, dstY + y, c);
                    else if (dst is Texture2DArray array) array.SetPixel(dstX + x, dstY + y, c, dstElement);
                }
            }
        }

        public static bool ConvertTexture(Texture src, Texture dst)
        {
            CopyTexture(src, dst);
            return true;
        }

        public static bool ConvertTexture(Texture src, int srcElement, Texture dst, int dstElement)
        {
            CopyTexture(src, srcElement, dst, dstElement);
            return true;
        }

        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which queues the instances for rendering;
        /// every overload below is empty too.
        /// </summary>
        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count, MaterialPropertyBlock properties)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count, MaterialPropertyBlock properties, UnityEngine.Rendering.ShadowCastingMode castShadows)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count, MaterialPropertyBlock properties, UnityEngine.Rendering.ShadowCastingMode castShadows, bool receiveShadows)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count, MaterialPropertyBlock properties, UnityEngine.Rendering.ShadowCastingMode castShadows, bool receiveShadows, int layer)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, System.Collections.Generic.List<Matrix4x4> matrices)
        {
        }

        public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, System.Collections.Generic.List<Matrix4x4> matrices, MaterialPropertyBlock properties)
        {
        }
    }
}
