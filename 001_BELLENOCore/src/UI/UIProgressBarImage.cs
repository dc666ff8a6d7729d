/*
 * Draws a progress bar Image through its own material, which it builds for each instance from the
 * BELLENO_UIProgressBarImage shader. The material's highlight texture, animation and size
 * parameters come from serialised fields. OnEnable builds the material and swaps it in,
 * OnRectTransformDimensionsChange keeps the size parameters current through UpdateSizeParameters,
 * and OnDestroy releases it. ProgressBarFillAmount reads and writes the fill level on that
 * material, so OnEnable must run before the fill level is used.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
    public class UIProgressBarImage : Image
    {
        [SerializeField]
        private Texture _highlightTextureIncrease;
        [SerializeField]
        private Texture _highlightTextureDecrease;
        [SerializeField]
        private float _animationSpeed;
        [SerializeField]
        private float _highlightAlpha;
        [SerializeField]
        private float _highlightBrightness;
        [SerializeField]
        private float _highlight1Offset;
        [SerializeField]
        private float _highlight2Offset;
        [SerializeField]
        private float _highlight3Offset;
        [SerializeField]
        private float _fadeSpeed;
        [SerializeField]
        private float _IncreasingAnimStartX;
        [SerializeField]
        private float _IncreasingAnimEndX;
        [SerializeField]
        private float _DecreasingAnimStartX;
        [SerializeField]
        private float _DecreasingAnimEndX;
        [SerializeField]
        private Direction _direction;
        private static readonly int _highlightTexturePropId;
        private static readonly int _highlightAlphaPropId;
        private static readonly int _highlightBrightnessPropId;
        private static readonly int _animationSpeedPropId;
        private static readonly int _barWidthPropId;
        private static readonly int _barHeightPropId;
        private static readonly int _spriteHeightPropId;
        private static readonly int _fadeSpeedPropId;
        private static readonly int _offset1PropId;
        private static readonly int _offset2PropId;
        private static readonly int _offset3PropId;
        private static readonly int _animStartXPropId;
        private static readonly int _animEndXPropId;
        private RectTransform _rectTransform;
        private Shader _shader;
        /// <summary>
        /// This component creates this material and destroys it, and materialForRendering hands it
        /// to the renderer in place of the Image's usual material.
        /// </summary>
        private Material _progressBarMaterial;

        public Texture HighlightTextureIncrease { get { return _highlightTextureIncrease; } set { this._highlightTextureIncrease = value; } }
        public Texture HighlightTextureDecrease { get { return _highlightTextureDecrease; } set { this._highlightTextureDecrease = value; } }
        public float AnimationSpeed { get { return this._animationSpeed; } set { this._animationSpeed = value; } }
        public float HighlightAlpha { get { return this._highlightAlpha; } set { this._highlightAlpha = value; } }
        public float HighlightBrightness { get { return this._highlightBrightness; } set { this._highlightBrightness = value; } }
        public Direction ProgressDirection { get { return this._direction; } set { this._direction = value; } }
        public float Value { get; set; }
        public float CurrentValue { get; set; }
        public float PreviousValue { get; set; }
        public float PreviousValueAlpha { get; set; }
        public float ProgressBarFillAmount { get { return this._progressBarMaterial.GetFloat("_FillAmount"); } set { this._progressBarMaterial.SetFloat("_FillAmount", value); } }

        public override Material materialForRendering { get { return this._progressBarMaterial; } }

        protected override void OnEnable()
        {
            // The shader is looked up by name only on the first enable and reused afterwards.
            if (this._shader == null)
                this._shader = Shader.Find("BELLENO_UIProgressBarImage");
            Material material = new Material(this._shader);
            // Direction is read only here, so a change to ProgressDirection takes effect on the
            // next enable; without a texture, the shader keeps its own default.
            Texture highlightTexture = this._direction == Direction.Increasing ? this._highlightTextureIncrease : this._highlightTextureDecrease;
            if (highlightTexture != null)
                material.SetTexture(UIProgressBarImage._highlightTexturePropId, highlightTexture);
            material.SetFloat(UIProgressBarImage._animationSpeedPropId, this._animationSpeed);
            // Offsets are scaled by -0.004, so an offset of 50 becomes -0.2; a zero offset is not
            // written and the shader default stays.
            if (this._highlight1Offset != 0)
                material.SetFloat(UIProgressBarImage._offset1PropId, -this._highlight1Offset * 0.004f);
            if (this._highlight2Offset != 0)
                material.SetFloat(UIProgressBarImage._offset2PropId, -this._highlight2Offset * 0.004f);
            if (this._highlight3Offset != 0)
                material.SetFloat(UIProgressBarImage._offset3PropId, -this._highlight3Offset * 0.004f);
            float animStartX;
            float animEndX;
            this.GetAnimParameters(out animStartX, out animEndX);
            material.SetFloat(UIProgressBarImage._animStartXPropId, animStartX);
            material.SetFloat(UIProgressBarImage._animEndXPropId, animEndX);
            // The previous material is destroyed only after the new one is fully set up, so
            // repeated enables do not pile up materials.
            if (this._progressBarMaterial != null)
                Destroy(this._progressBarMaterial);
            this._progressBarMaterial = material;
            // This must follow the assignment, because UpdateSizeParameters returns early while no
            // material exists.
            this.UpdateSizeParameters();
            base.OnEnable();
        }

        protected override void OnDestroy()
        {
            if (this._progressBarMaterial != null)
                Destroy(this._progressBarMaterial);
            base.OnDestroy();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            // A change to the rect's size re-derives the width and height parameters.
            this.UpdateSizeParameters();
        }

        public void UpdateSizeParameters()
        {
            if (this._rectTransform == null)
                this._rectTransform = this.transform as RectTransform;
            if (this._progressBarMaterial == null)
                return;
            // The bar width is a fifth of the rect's sizeDelta width, so a width of 300 gives 60.
            this._progressBarMaterial.SetFloat(UIProgressBarImage._barWidthPropId, this._rectTransform.sizeDelta.x * 0.2f);
            // The sprite's half height is written only when a sprite is set and half the rect
            // height differs from the material's bar height value.
            if (this.sprite != null && this._rectTransform.sizeDelta.y * 0.5f != this._progressBarMaterial.GetFloat(UIProgressBarImage._barHeightPropId))
                this._progressBarMaterial.SetFloat(UIProgressBarImage._spriteHeightPropId, this.sprite.rect.height * 0.5f);
        }

        public void UpdateMaterialParameters()
        {
        }

        private void GetAnimParameters(out float animStartX, out float animEndX)
        {
            switch (this._direction)
            {
                case Direction.Increasing:
                    animStartX = this._IncreasingAnimStartX;
                    animEndX = this._IncreasingAnimEndX;
                    break;
                case Direction.Decreasing:
                    animStartX = this._DecreasingAnimStartX;
                    animEndX = this._DecreasingAnimEndX;
                    break;
                // Only a Direction value cast from outside the two members reaches here, and it
                // gives zero for both.
                default:
                    animStartX = 0.0f;
                    animEndX = 0.0f;
                    break;
            }
            // The serialised values are in hundredths, so 150 becomes 1.5.
            animStartX *= 0.01f;
            animEndX *= 0.01f;
        }

        public enum Direction
        {
            Increasing,
            Decreasing,
        }
    }
}
