using System.Runtime.InteropServices;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The sky, light, fog and shadow settings uploaded to the lighting shader as one global array.
    /// The field order is the shader's layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LightingGlobalParams
    {
        /// <summary>
        /// Sequential layout fixes the byte offsets the shader reads, so reordering, adding or
        /// removing a field shifts every later value. After skyParams come 48 floats (192 bytes):
        /// Color is 4 floats, Vector3 is 3 and Vector2 is 2.
        /// </summary>
        public LightingGlobalSkyParams skyParams;
        public float exteriorSkyMaxIntensity;
        public float interiorSkyMaxIntensity;
        public float exteriorReflectionStrength;
        public float interiorReflectionStrength;
        public Color exteriorFogColor;
        public Color interiorFogColor;
        public float sunIntensityTransition;
        public float skyIntensityTransition;
        public float reflectionStrengthTransition;
        /// <summary>
        /// A Vector3 takes 3 floats with no padding, so the next field starts 12 bytes later.
        /// </summary>
        public Vector3 exteriorDirLightDirection;
        public Vector3 interiorDirLightDirection;
        public Color exteriorDirLightColor;
        public Color interiorDirLightColor;
        public float exteriorDirLightIntensity;
        public float interiorDirLightIntensity;
        /// <summary>
        /// The switches are held as floats, which keeps every field a float or a float vector.
        /// </summary>
        public float toggleIndirectSpecular;
        public float toggleShadows;
        public float toggleMedieval;
        public float useFog;
        public float useSkyBox;
        public float shadowStrength;
        public float shadowRange;
        public float shadowFade;
        public float shadowRampStart;
        public float shadowRampEnd;
        public float shadowMaxDistance;
        public float shadowPowTinyLight;
        public float shadowPowStrongLight;
        public Vector2 shadowLightIntensityRange;
        public Vector2 shadowLightIntensityStrengthRange;
    }
}
