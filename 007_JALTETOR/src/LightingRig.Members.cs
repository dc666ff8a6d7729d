using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    /// <summary>
    /// The construction of a lighting rig (LightingManager.CreateLightingRig), which LightingRig.cs
    /// does not declare, and the members LightingRig.cs reads but does not declare.
    /// </summary>
    public partial class LightingRig
    {
        public LightingRig(LightingManagerConfig lightingManagerConfig, LightingConfig lightingConfig, ILightingRigController rigController)
        {
            _lightingManagerConfig = lightingManagerConfig;
            _lightingConfig = lightingConfig;
            _rigController = rigController;
        }

        /// <summary>
        /// Environment IDs from here up are the lighting map's override entries (the map stores
        /// kMaxLightingEnvironmentsSupported plus the ID), lit by the shared override probe.
        /// </summary>
        public static int kCubemapCaptureLightingCount = LightingManager.kMaxLightingEnvironmentsSupported;

        public static readonly int kReflectionCubemapGlobalID = Shader.PropertyToID("_ReflectionCubemapArray");

        /// <summary>
        /// The shader parameters of the lighting map's world texture and texel data; -1 when
        /// there is none.
        /// </summary>
        public int ShaderParameterID { get; set; } = Shader.PropertyToID("_LightingMapWorldTexture");

        public int TexelDataShaderParameterID { get; set; } = Shader.PropertyToID("_LightingMapTexelData");

        public LightingConfig.ReflectionsCubemap ReflectionCubemapDefault => _lightingConfig.ReflectionCubemapDefault;

        public List<LightingConfig.ReflectionsCubemap> ReflectionCubemaps => _lightingConfig.ReflectionCubemaps;

        /// <summary>
        /// The post-processing volume of this rig, used when no override volume applies.
        /// </summary>
        public Volume LightingVolume { get; set; }

        public ScriptableRendererFeature ExteriorRendererFeature { get; set; }

        /// <summary>
        /// The additional light's values as the shader gets them.
        /// </summary>
        private struct AdditionalLightData
        {
            public Color color;
            public float intensity;
            public float innerSpotAngle;
            public float spotAngle;
            public float range;
        }

        private AdditionalLightData _additionalLightData;

        private Light _additionalLightDefault;

        private CampusState _campusState;

        private readonly List<Volume> _injectedVolumes = new List<Volume>();
    }
}
