// Stand-in for the Unity engine's UnityEngine.Texture2DArray, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine.Experimental.Rendering;

namespace UnityEngine
{
    /// <summary>Layers of same-sized textures, their pixels kept in memory.</summary>
    public sealed class Texture2DArray : Texture
    {
        private readonly List<Color[]> m_Layers = new List<Color[]>();

        public Texture2DArray(int width, int height, int depth, TextureFormat textureFormat, bool mipChain) : this(width, height, depth, textureFormat, mipChain, false)
        {
        }

        public Texture2DArray(int width, int height, int depth, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            for (int i = 0; i < depth; i++) m_Layers.Add(new Color[width * height]);
        }

        public Texture2DArray(int width, int height, int depth, GraphicsFormat format, TextureCreationFlags flags, int mipCount)
        {
            this.width = width;
            this.height = height;
            graphicsFormat = format;
            for (int i = 0; i < depth; i++) m_Layers.Add(new Color[width * height]);
        }

        public int depth => m_Layers.Count;
        public TextureFormat format { get; }

        public Color[] GetPixels(int arrayElement) => (Color[])m_Layers[arrayElement].Clone();

        public void SetPixels(Color[] colors, int arrayElement) => Array.Copy(colors, m_Layers[arrayElement], Math.Min(colors.Length, m_Layers[arrayElement].Length));

        public void SetPixel(int x, int y, Color color, int arrayElement)
        {
            if (x < 0 || y < 0 || x >= width || y >= height) return;
            m_Layers[arrayElement][y * width + x] = color;
        }

        /// <summary>
        /// Clamps coordinates, where Unity follows the wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y, int arrayElement) => m_Layers[arrayElement][Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];

        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }
    }
}
