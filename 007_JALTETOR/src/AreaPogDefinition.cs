using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The map marker of an area, with the texture it is drawn with when it has one.
    /// </summary>
    public class AreaPogDefinition
    {
        public Texture2D Texture;

        public bool HasTexture => Texture != null;

        /// <summary> A sprite of the whole texture. </summary>
        public Sprite GetSprite() => HasTexture ? Sprite.Create(Texture, new Rect(0, 0, Texture.width, Texture.height), new Vector2(0.5f, 0.5f)) : null;
    }
}
