using UnityEngine.Rendering.Universal;

namespace BELLENOWater
{
    /// <summary>
    /// The renderer feature that draws the current level's water plane.
    /// </summary>
    public class BELLENOLevelWaterRenderFeature : ScriptableRendererFeature
    {
        public LevelWaterConfig LevelWaterConfig;
    }
}
