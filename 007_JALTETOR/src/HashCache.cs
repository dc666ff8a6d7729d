using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The shader property IDs of the campus lighting globals, looked up once.
    /// </summary>
    public static class HashCache
    {
        /// <summary>
        /// Static readonly fields are set when the class is first used, so each ID is looked up
        /// once. Each string must match the shader property name exactly, or the ID refers to a
        /// property the shaders never read.
        /// </summary>
        public static readonly int LightingGlobalParams = Shader.PropertyToID("_LightingGlobalParams");
        public static readonly int LightingParameters = Shader.PropertyToID("_LightingParameters");
        public static readonly int LightingRoomFalloffVars = Shader.PropertyToID("_LightingRoomFalloffVars");
        public static readonly int LightingRoomFalloffColor = Shader.PropertyToID("_LightingRoomFalloffColor");
        public static readonly int ColorPrimary = Shader.PropertyToID("_ColorPrimary");
        public static readonly int LightingSHAr = Shader.PropertyToID("_LightingSHAr");
        public static readonly int LightingSHAg = Shader.PropertyToID("_LightingSHAg");
        public static readonly int LightingSHAb = Shader.PropertyToID("_LightingSHAb");
        public static readonly int LightingSHBr = Shader.PropertyToID("_LightingSHBr");
        public static readonly int LightingSHBg = Shader.PropertyToID("_LightingSHBg");
        public static readonly int LightingSHBb = Shader.PropertyToID("_LightingSHBb");
        public static readonly int LightingSHC = Shader.PropertyToID("_LightingSHC");
        public static readonly int LightingColorAndIntensity = Shader.PropertyToID("_LightingColorAndIntensity");
        public static readonly int LightingAmbienceColorAndIntensity = Shader.PropertyToID("_LightingAmbienceColorAndIntensity");
        public static readonly int ReflectionCubemapArray = Shader.PropertyToID("_ReflectionCubemapArray");
    }
}
