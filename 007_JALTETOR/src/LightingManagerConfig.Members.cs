using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The names the campus renderer reads the lighting environments under, and the values it needs
    /// that the config holds nowhere else.
    /// </summary>
    public partial class LightingManagerConfig
    {

        /// <summary>
        /// The lighting environment of the campus exterior.
        /// </summary>
        public LightingEnvironmentConfig exteriorEnvironmentConfig;

        /// <summary>
        /// The colour (xyz) and intensity (w) of the flash at the end of the tutorial.
        /// </summary>
        public Vector4 tutorialOutroFlashColor;

        /// <summary>
        /// The colour temperature of the additional light, scaled by the directional light's
        /// intensity.
        /// </summary>
        public Color LTCGI_AdditionalLightColorTemperature = Color.white;
    }
}
