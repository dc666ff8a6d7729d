using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
    /// <summary>
    /// One lighting environment: the lights, probes and sky values the renderer uploads for a room or the exterior.
    /// </summary>
    [Serializable]
    public class LightingEnvironmentConfig
    {
        [Serializable]
        public class EnvironmentLightingSettings
        {
            public Color ambientLight;
        }

        public Light DirectionalLight;
        public EnvironmentLightingSettings EnvironmentLighting = new EnvironmentLightingSettings();
        public int Layer;
        public LightProbeUsage LightProbeUsage;
        public float directionalLightIntensity;
        public Color pointLightColor;
        public float pointLightIntensity;
        public float pointLightRoomFalloff;
        public float reflectionProbeFalloff;
        public float reflectionProbeMemberId;
        public Vector2 reflectionProbeOffset;
        public float skyboxAmbientIntensity;
        public float skyboxReflectionIntensity;
        public Matrix4x4 spherical;
    }
}
