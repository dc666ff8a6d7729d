using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace BELLENOWater
{
    /// <summary>
    /// The renderer feature that draws the water, with its reflection pass.
    /// </summary>
    public class BELLENOWaterRenderFeature : ScriptableRendererFeature
    {
        /// <summary>
        /// The settings of the water passes.
        /// </summary>
        [System.Serializable]
        public class RendererFeatureConfig
        {
            public bool renderReflectionPass;

            /// <summary>
            /// Watches the adaptive probe volumes the reflections use; null when they are not drawn.
            /// </summary>
            public Object APVMonitor;
        }

        public RendererFeatureConfig rendererFeatureConfig;
    }
}
