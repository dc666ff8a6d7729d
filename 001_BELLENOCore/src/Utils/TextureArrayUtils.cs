/*
 * Extension method on Texture2DArray, so callers can write
 * dstTextureArray.CopyTextureWithMipMapsSimple(srcTexture, i).
 */
using System;
using Unity.Collections;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.Rendering;
using Object = UnityEngine.Object;
using StM = UnityEngine.SceneManagement.SceneManager;

namespace BELLENO.Core.Utils
{
    public static class TextureArrayUtils
    {
        public static void CopyTextureWithMipMapsSimple(this Texture2DArray dstTextureArray, Texture2D srcTexture, int i)
        {

        }
    }
}
