// Stand-in for UnityEngine.UI.Image, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    /// <summary>Holds the sprite and fill settings set on it; nothing is drawn.</summary>
    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        private float _fillAmount = 1f;

        public Sprite sprite { get; set; }

        public Sprite overrideSprite { get; set; }

        public Type type { get; set; }

        /// <summary>Kept between 0 and 1, as the real component does.</summary>
        public float fillAmount
        {
            get => _fillAmount;
            set => _fillAmount = Mathf.Clamp01(value);
        }

        public bool preserveAspect { get; set; }

        public override Texture mainTexture => sprite != null ? sprite.texture : null;
    }
}
