using UnityEngine;

namespace JALTETOR
{
    public static class TextureExtensions
    {
        /// <summary>
        /// A new texture holding a copy of the sprite's part of its texture; the caller owns it.
        /// With apply the copy is uploaded at once.
        /// </summary>
        public static Texture2D TextureFromSprite(Sprite sprite, bool apply)
        {
            Rect rect = sprite.textureRect;
            int width = Mathf.Max(1, (int)rect.width);
            int height = Mathf.Max(1, (int)rect.height);
            var copy = new Texture2D(width, height);
            Texture2D source = sprite.texture;
            if (source != null)
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        copy.SetPixel(x, y, source.GetPixel((int)rect.x + x, (int)rect.y + y));
            }
            if (apply)
                copy.Apply();
            return copy;
        }
    }
}
