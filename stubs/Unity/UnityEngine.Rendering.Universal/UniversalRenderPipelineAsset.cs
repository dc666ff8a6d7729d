// Stand-in for UnityEngine.Rendering.Universal.UniversalRenderPipelineAsset, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    /// <summary>The render pipeline's quality settings; held, nothing is rendered.</summary>
    public class UniversalRenderPipelineAsset : RenderPipelineAsset
    {
        private int _msaaSampleCount = 1;
        private float _renderScale = 1f;
        private float _shadowDistance = 50f;

        /// <summary>1, 2, 4 or 8; other counts are taken to the nearest lower one.</summary>
        public int msaaSampleCount
        {
            get => _msaaSampleCount;
            set => _msaaSampleCount = value >= 8 ? 8 : value >= 4 ? 4 : value >= 2 ? 2 : 1;
        }

        /// <summary>Kept between 0.1 and 2, as in the real asset.</summary>
        public float renderScale
        {
            get => _renderScale;
            set => _renderScale = Mathf.Clamp(value, 0.1f, 2f);
        }

        public bool supportsHDR { get; set; } = true;

        private int _shadowCascadeCount = 1;

        /// <summary>Kept between 1 and 4, as in the real asset.</summary>
        public int shadowCascadeCount
        {
            get => _shadowCascadeCount;
            set => _shadowCascadeCount = value < 1 ? 1 : value > 4 ? 4 : value;
        }

        public float shadowDistance
        {
            get => _shadowDistance;
            set => _shadowDistance = Mathf.Max(0f, value);
        }
    }
}
