/*
 * Holds one serializable set of material settings as public fields: a shader name, textures with
 * scale and offset, colours, blend settings and float strengths. The fields fall into groups: a
 * base surface layer, a second albedo layer with data and height maps, then fresnel, reflection,
 * refraction, fading and distortion values, and finally raw render-state numbers. The class has no
 * methods, so whatever reads it decides which fields matter for a given shader.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace BELLENO.Core.Rendering
{
    [Serializable]
    public class BELLENOMaterialData
    {
        public string             ShaderName;
        
        public Texture2D          AlbedoTexture;
        public Vector2            AlbedoTextureScale;
        public Vector2            AlbedoTextureOffset;
        public Texture2D          NormalTexture;
        public Texture2D          MetallicTexture;
        public Texture2D          SmoothnessTexture;
        public Texture2D          EmissionTexture;
        public Texture2D          TransparencyTexture;
        public Texture2D          TintMask1Texture;
        public Texture2D          TintMask2Texture;
        public Texture2D          TintMask3Texture;
        public Color              AlbedoColor;
        public Color              EmissionColor;
        public Color              TintColor1;
        public Color              TintColor2;
        public Color              TintColor3;
        /// <summary>
        /// UnityEngine.Rendering.BlendMode is a blend factor enum (values such as One or SrcAlpha),
        /// not a named mode such as opaque or transparent.
        /// </summary>
        public BlendMode          BlendMode;
        public float              AlphaCutout;
        public float              MipMapBias;
        public float              NormalStrength;
        public float              MetallicStrength;
        public float              SmoothnessStrength;
        public Color              RimLightingColor;
        public float              RimLightingExponent;

        /// <summary>
        /// Second albedo layer with its own scale and offset, kept apart from the base layer fields
        /// above.
        /// </summary>
        public Texture2D          AlbedoTexture2;
        public Vector2            AlbedoTextureScale2;
        public Vector2            AlbedoTextureOffset2;
        public Texture2D          DataTexture;
        public Texture2D          HeightTexture;
        public Color              AlbedoColor2;
        public float              OcclusionStrength;
        public float              TextureBlend;
        public float              ParallaxStrength;
        public BlendMode          BlendSource;
        public BlendMode          BlendDestination;

        public float              FresnelPower;
        public float              FresnelStrength;
        public Color              FresnelColor;
        public float              ReflectionIntensity;
        public float              ReflectionOpacity;
        public float              ReflectionBlur;
        public bool               RefractionEnabled;
        public float              RefractionIndex;
        public float              SoftParticlesNearFadeDistance;
        public float              SoftParticlesFarFadeDistance;
        public float              CameraNearFadeDistance;
        public float              CameraFarFadeDistance;
        public float              DistortionBlend;
        public float              DistortionStrength;
        /// <summary>
        /// These switches and modes are stored as floats rather than bools or enums, unlike
        /// RefractionEnabled above.
        /// </summary>
        public float              SurfaceMap;
        public float              AlphaClip;
        public float              ColorMode;
        public float              FlipbookBlending;
        public float              SoftParticlesEnabled;
        public float              CameraFadingEnabled;
        public float              DistortionEnabled;
        public float              DistortionStrengthScaled;
        /// <summary>
        /// Each of these packs four components, and this class does not define what any component
        /// means.
        /// </summary>
        public Vector4            BaseColorAndSubDiff;
        public Vector4            SoftParticleFadeParams;
        public Vector4            CameraFadeParams;

        /// <summary>
        /// Render state kept as raw floats, whereas BlendSource and BlendDestination above use the
        /// BlendMode enum.
        /// </summary>
        public float              BlendOp;
        public float              SrcBlend;
        public float              DstBlend;
        public float              ZWrite;
        public float              Cull;
    }
}
