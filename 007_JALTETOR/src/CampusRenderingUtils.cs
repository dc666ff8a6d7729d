/*
 * Fills fixed 32-slot tables of per-environment lighting values and pushes them to the GPU as
 * global shader arrays. It also uploads one packed block of sky, sun, fog and shadow settings, and
 * maps the game's anti-aliasing preferences onto a URP camera. PushGlobalLightingVariables fills
 * every table through PutLightingEnvironmentIntoGlobalParametersArray, patches single slots of the
 * direct-light table, and only then uploads all tables, so the GPU sees the patched values. The
 * tables are static and shared by all callers, and AlterLightingValue_DirectColorAndIntensity
 * writes into the same direct-light table, so its changes reach shaders only when that table is
 * uploaded again. PushGlobalRenderSettings works apart from the tables and uploads a
 * single-element array built from the config, the skybox material and the directional lights.
 */
using System.Runtime.InteropServices;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    /// <summary>
    /// Holds no instance state; the tables below are static and written in place, so calls from
    /// different places overwrite one another's slots.
    /// </summary>
    public static class CampusRenderingUtils
    {
		private static UnityEngine.Vector3 kPhotoShootLighingDirection;

		/// <summary>
		/// Each environment ID is used as a slot index into the 32-element tables, so it must stay
		/// within 0 to 31; an ID outside that range makes the array writes throw
		/// IndexOutOfRangeException.
		/// </summary>
		public static int kExteriorLightingEnvironmentID;

        public static int kClosedRoomLightingEnvironmentID;

		public static int kClosedRoomExteriorLightingEnvironmentID;

		public static int kCharacterPhotoLightingEnvironmentID;

		public static int kRoomBlueprintLightingEnvironmentID;

        public static int kHauntedRoomLightingEnvironmentID;

        public static int kFirstRoomLightingEnvironmentID;

		/// <summary>
		/// Each table holds one Vector4 per lighting environment slot; the same index addresses the
		/// matching entry in every table, and all twelve tables are uploaded as separate global
		/// shader arrays.
		/// </summary>
		private static UnityEngine.Vector4[] s_LightColorAndIntensity;

		private static UnityEngine.Vector4[] s_LightAmbienceColorAndIntensity;

		private static UnityEngine.Vector4[] s_LightingParameters;

		private static UnityEngine.Vector4[] s_LightingRoomFalloffVars;

		private static UnityEngine.Vector4[] s_LightingRoomFalloffColor;

		/// <summary>
		/// The seven SH tables take columns 0 to 6 of an environment's SphericalHarmonics matrix,
		/// one column per table in the order Ar, Ag, Ab, Br, Bg, Bb, C.
		/// </summary>
		private static UnityEngine.Vector4[] s_LightingSHAr;

		private static UnityEngine.Vector4[] s_LightingSHAg;

		private static UnityEngine.Vector4[] s_LightingSHAb;

		private static UnityEngine.Vector4[] s_LightingSHBr;

		private static UnityEngine.Vector4[] s_LightingSHBg;

		private static UnityEngine.Vector4[] s_LightingSHBb;

		private static UnityEngine.Vector4[] s_LightingSHC;

        /// <summary>
        /// Allocates every table at length 32, the same bound the slot loop in
        /// PushGlobalLightingVariables runs up to, so each uploaded array has the same size on
        /// every push.
        /// </summary>
        static CampusRenderingUtils()
        {
            CampusRenderingUtils.s_LightColorAndIntensity = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightAmbienceColorAndIntensity = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingParameters = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingRoomFalloffVars = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingRoomFalloffColor = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHAr = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHAg = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHAb = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHBr = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHBg = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHBb = new UnityEngine.Vector4[32];
            CampusRenderingUtils.s_LightingSHC = new UnityEngine.Vector4[32];
        }

        /// <summary>
        /// Extension method on Camera; the camera must carry a UniversalAdditionalCameraData
        /// component, otherwise GetComponent returns null and the assignments below throw. Both
        /// preferences are translated to URP enums before anything is written.
        /// </summary>
        public static void ApplyAntiAliasingSettingsToCamera(this Camera camera, LocalPreferences.VideoPreferences.AntiAliasingMode mode, LocalPreferences.VideoPreferences.AntiAliasingQualityMode quality)
        {
            UniversalAdditionalCameraData component = camera.GetComponent<UniversalAdditionalCameraData>();
            AntialiasingMode urpantiAliasingMode = CampusRenderingUtils.GetURPAntiAliasingMode(mode);
            AntialiasingQuality urpantiAliasingQuality = CampusRenderingUtils.GetURPAntiAliasingQuality(quality);
            component.antialiasing = urpantiAliasingMode;
            component.antialiasingQuality = urpantiAliasingQuality;
        }

        /// <summary>
        /// Off and any value without a case give None, so an unrecognised stored preference turns
        /// anti-aliasing off rather than failing; for example SMAA maps to
        /// SubpixelMorphologicalAntiAliasing.
        /// </summary>
        private static AntialiasingMode GetURPAntiAliasingMode(LocalPreferences.VideoPreferences.AntiAliasingMode antiAliasingMode)
        {
            switch (antiAliasingMode)
            {
                case LocalPreferences.VideoPreferences.AntiAliasingMode.Off:
                    return AntialiasingMode.None;
                case LocalPreferences.VideoPreferences.AntiAliasingMode.FXAA:
                    return AntialiasingMode.FastApproximateAntialiasing;
                case LocalPreferences.VideoPreferences.AntiAliasingMode.TAA:
                    return AntialiasingMode.TemporalAntiAliasing;
                case LocalPreferences.VideoPreferences.AntiAliasingMode.SMAA:
                    return AntialiasingMode.SubpixelMorphologicalAntiAliasing;
                default:
                    return AntialiasingMode.None;
            }
        }

        /// <summary>
        /// A quality value without a case falls back to Medium rather than to Low or High.
        /// </summary>
        private static AntialiasingQuality GetURPAntiAliasingQuality(LocalPreferences.VideoPreferences.AntiAliasingQualityMode antiAliasingQuality)
        {
            switch (antiAliasingQuality)
            {
                case LocalPreferences.VideoPreferences.AntiAliasingQualityMode.Low:
                    return AntialiasingQuality.Low;
                case LocalPreferences.VideoPreferences.AntiAliasingQualityMode.Medium:
                    return AntialiasingQuality.Medium;
                case LocalPreferences.VideoPreferences.AntiAliasingQualityMode.High:
                    return AntialiasingQuality.High;
                default:
                    return AntialiasingQuality.Medium;
            }
        }

        /// <summary>
        /// Builds one LightingGlobalParams block and uploads it as a one-element global vector
        /// array. interiorLight and interiorLightData each fall back to their exterior counterpart
        /// independently, so passing only one mixes the interior light's transform and intensity
        /// with the exterior data's colour, or the reverse.
        /// </summary>
        public static void PushGlobalRenderSettings(LightingConfig lightingConfig, Material skyboxMaterial, Light exteriorLight, UniversalAdditionalLightData exteriorLightData, [Optional] Light interiorLight, [Optional] UniversalAdditionalLightData interiorLightData)
        {
            // The four sky values are read back from the skybox material's own properties, so they
            // follow whatever that material currently holds.
            LightingGlobalSkyParams lightingGlobalSkyParams = new LightingGlobalSkyParams();
            lightingGlobalSkyParams.cloudMaskStrength = skyboxMaterial.GetFloat(Shader.PropertyToID("_CloudMaskStrength"));
            lightingGlobalSkyParams.cloudMaskNoiseStrength = skyboxMaterial.GetFloat(Shader.PropertyToID("_CloudMaskNoiseStrength"));
            lightingGlobalSkyParams.parallaxStrength = skyboxMaterial.GetFloat(Shader.PropertyToID("_ParallaxStrength"));
            lightingGlobalSkyParams.cloudNoiseScale = skyboxMaterial.GetFloat(Shader.PropertyToID("_CloudNoiseScale"));
            // Unity's overloaded != treats a destroyed object like null, so a destroyed interior
            // light or light data also falls back to the exterior one.
            Light interior = interiorLight != null ? interiorLight : exteriorLight;
            UniversalAdditionalLightData interiorData = interiorLightData != null ? interiorLightData : exteriorLightData;
            LightingGlobalParams lightingGlobalParams = new LightingGlobalParams();
            lightingGlobalParams.skyParams = lightingGlobalSkyParams;
            lightingGlobalParams.exteriorSkyMaxIntensity = lightingConfig.exteriorSkyMaxIntensity;
            lightingGlobalParams.interiorSkyMaxIntensity = lightingConfig.interiorSkyMaxIntensity;
            lightingGlobalParams.exteriorReflectionStrength = lightingConfig.exteriorReflectionStrength;
            lightingGlobalParams.interiorReflectionStrength = lightingConfig.interiorReflectionStrength;
            lightingGlobalParams.exteriorFogColor = lightingConfig.exteriorFogColor;
            lightingGlobalParams.interiorFogColor = lightingConfig.interiorFogColor;
            // The three transition values are fixed at 100 and are not taken from the config.
            lightingGlobalParams.sunIntensityTransition = 100f;
            lightingGlobalParams.skyIntensityTransition = 100f;
            lightingGlobalParams.reflectionStrengthTransition = 100f;
            lightingGlobalParams.exteriorDirLightDirection = exteriorLight.transform.forward;
            lightingGlobalParams.interiorDirLightDirection = interior.transform.forward;
            lightingGlobalParams.exteriorDirLightColor = exteriorLightData.lightColor;
            lightingGlobalParams.interiorDirLightColor = interiorData.lightColor;
            lightingGlobalParams.exteriorDirLightIntensity = exteriorLight.intensity;
            lightingGlobalParams.interiorDirLightIntensity = interior.intensity;
            // Switches are passed as floats, 1 for on and 0 for off: indirect specular, shadows
            // and skybox are on, while the medieval mode and fog are off.
            lightingGlobalParams.toggleIndirectSpecular = 1f;
            lightingGlobalParams.toggleShadows = 1f;
            lightingGlobalParams.toggleMedieval = 0f;
            lightingGlobalParams.useFog = 0f;
            lightingGlobalParams.useSkyBox = 1f;
            lightingGlobalParams.shadowStrength = lightingConfig.shadowStrength;
            lightingGlobalParams.shadowRange = lightingConfig.shadowRange;
            lightingGlobalParams.shadowFade = lightingConfig.shadowFade;
            lightingGlobalParams.shadowRampStart = lightingConfig.shadowRampStart;
            lightingGlobalParams.shadowRampEnd = lightingConfig.shadowRampEnd;
            lightingGlobalParams.shadowMaxDistance = lightingConfig.shadowMaxDistance;
            // The two shadow power exponents are fixed, 1.25 for shadowPowTinyLight and 1.5 for
            // shadowPowStrongLight.
            lightingGlobalParams.shadowPowTinyLight = 1.25f;
            lightingGlobalParams.shadowPowStrongLight = 1.5f;
            // Start and end values from the config are paired into Vector2 ranges, start in x and
            // end in y.
            lightingGlobalParams.shadowLightIntensityRange = new UnityEngine.Vector2(lightingConfig.shadowLightIntensityRangeStart, lightingConfig.shadowLightIntensityRangeEnd);
            lightingGlobalParams.shadowLightIntensityStrengthRange = new UnityEngine.Vector2(lightingConfig.shadowLightIntensityStrengthRangeStart, lightingConfig.shadowLightIntensityStrengthRangeEnd);
            // The result of StructToVector4 is passed as the single element of the uploaded array.
            Shader.SetGlobalVectorArray(HashCache.LightingGlobalParams, new UnityEngine.Vector4[]
            {
                ValueTypeUtils.StructToVector4<LightingGlobalParams>(lightingGlobalParams)
            });
        }

        /// <summary>
        /// The order matters: each Put call zeroes its slot's direct colour, so overrides written
        /// before the fill would be lost. cubemapArray is bound as the global reflection cubemap
        /// array after the tables are sent.
        /// </summary>
        public static void PushGlobalLightingVariables(LightingManagerConfig lightingManagerConfig, ILightingRigController rigController, CubemapArray cubemapArray)
        {
            // Named environment IDs are written first. Exterior and closed-room exterior get their
            // own configs, while the photo, blueprint, haunted-room and first-room slots all start
            // from the closed-room environment.
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kExteriorLightingEnvironmentID, lightingManagerConfig.exteriorEnvironmentConfig);
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kClosedRoomLightingEnvironmentID, lightingManagerConfig.ClosedRoomLightingEnvironment);
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kClosedRoomExteriorLightingEnvironmentID, lightingManagerConfig.ClosedRoomExteriorLightingEnvironment);
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kCharacterPhotoLightingEnvironmentID, lightingManagerConfig.ClosedRoomLightingEnvironment);
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kRoomBlueprintLightingEnvironmentID, lightingManagerConfig.ClosedRoomLightingEnvironment);
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kHauntedRoomLightingEnvironmentID, lightingManagerConfig.ClosedRoomLightingEnvironment);
            CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(CampusRenderingUtils.kFirstRoomLightingEnvironmentID, lightingManagerConfig.ClosedRoomLightingEnvironment);
            // Slots 9 to 31 are all filled from the closed-room environment. Since this runs after
            // the named writes, any named ID of 9 or more ends up with closed-room values, apart
            // from the direct colour patched below. Slots 0 to 8 that no named ID covers keep what
            // an earlier call wrote, or the zeros from construction.
            for (int i = 9; i < 32; i++)
            {
                CampusRenderingUtils.PutLightingEnvironmentIntoGlobalParametersArray(i, lightingManagerConfig.ClosedRoomLightingEnvironment);
            }
            // The photo and first-room slots take the closed room's falloff colour in xyz and its
            // point light intensity in w; for example falloff colour (1, 0.8, 0.6) with intensity
            // 2 gives (1, 0.8, 0.6, 2).
            CampusRenderingUtils.AlterLightingValue_DirectColorAndIntensity(CampusRenderingUtils.kCharacterPhotoLightingEnvironmentID, new UnityEngine.Vector4(lightingManagerConfig.ClosedRoomLightingEnvironment.RoomFalloffColor.r, lightingManagerConfig.ClosedRoomLightingEnvironment.RoomFalloffColor.g, lightingManagerConfig.ClosedRoomLightingEnvironment.RoomFalloffColor.b, lightingManagerConfig.ClosedRoomLightingEnvironment.pointLightIntensity));
            // The blueprint slot gets black colour with intensity 1.
            CampusRenderingUtils.AlterLightingValue_DirectColorAndIntensity(CampusRenderingUtils.kRoomBlueprintLightingEnvironmentID, new UnityEngine.Vector4(0f, 0f, 0f, 1f));
            CampusRenderingUtils.AlterLightingValue_DirectColorAndIntensity(CampusRenderingUtils.kFirstRoomLightingEnvironmentID, new UnityEngine.Vector4(lightingManagerConfig.ClosedRoomLightingEnvironment.RoomFalloffColor.r, lightingManagerConfig.ClosedRoomLightingEnvironment.RoomFalloffColor.g, lightingManagerConfig.ClosedRoomLightingEnvironment.RoomFalloffColor.b, lightingManagerConfig.ClosedRoomLightingEnvironment.pointLightIntensity));
            // Slot 28, inside the filled range and so zeroed by the loop, takes the tutorial outro
            // flash colour copied component by component.
            CampusRenderingUtils.s_LightColorAndIntensity[28] = new UnityEngine.Vector4(lightingManagerConfig.tutorialOutroFlashColor.x, lightingManagerConfig.tutorialOutroFlashColor.y, lightingManagerConfig.tutorialOutroFlashColor.z, lightingManagerConfig.tutorialOutroFlashColor.w);
            // Slot 18 gets all zeros, the same direct value the fill loop already gave it.
            CampusRenderingUtils.s_LightColorAndIntensity[18] = new UnityEngine.Vector4(0f, 0f, 0f, 0f);
            // Uploads come only after every write, so each global array carries the patched
            // tables; each call sends all 32 elements.
            Shader.SetGlobalVectorArray(HashCache.LightingParameters, CampusRenderingUtils.s_LightingParameters);
            Shader.SetGlobalVectorArray(HashCache.LightingRoomFalloffVars, CampusRenderingUtils.s_LightingRoomFalloffVars);
            Shader.SetGlobalVectorArray(HashCache.LightingRoomFalloffColor, CampusRenderingUtils.s_LightingRoomFalloffColor);
            Shader.SetGlobalVectorArray(HashCache.LightingSHAr, CampusRenderingUtils.s_LightingSHAr);
            Shader.SetGlobalVectorArray(HashCache.LightingSHAg, CampusRenderingUtils.s_LightingSHAg);
            Shader.SetGlobalVectorArray(HashCache.LightingSHAb, CampusRenderingUtils.s_LightingSHAb);
            Shader.SetGlobalVectorArray(HashCache.LightingSHBr, CampusRenderingUtils.s_LightingSHBr);
            Shader.SetGlobalVectorArray(HashCache.LightingSHBg, CampusRenderingUtils.s_LightingSHBg);
            Shader.SetGlobalVectorArray(HashCache.LightingSHBb, CampusRenderingUtils.s_LightingSHBb);
            Shader.SetGlobalVectorArray(HashCache.LightingSHC, CampusRenderingUtils.s_LightingSHC);
            Shader.SetGlobalVectorArray(HashCache.LightingColorAndIntensity, CampusRenderingUtils.s_LightColorAndIntensity);
            Shader.SetGlobalVectorArray(HashCache.LightingAmbienceColorAndIntensity, CampusRenderingUtils.s_LightAmbienceColorAndIntensity);
            Shader.SetGlobalTexture(HashCache.ReflectionCubemapArray, cubemapArray);
        }

        /// <summary>
        /// Writes slot index in all twelve tables from one environment config; index must be 0 to
        /// 31.
        /// </summary>
        private static void PutLightingEnvironmentIntoGlobalParametersArray(int index, LightingEnvironmentConfig environmentConfig)
        {
            UnityEngine.Vector4 zeroColorAndIntensity = default(UnityEngine.Vector4);
            UnityEngine.Vector4 ambienceColorAndIntensity = default(UnityEngine.Vector4);
            // The slot's direct colour is reset to zero here, so an environment has direct light
            // only if a later override sets it.
            CampusRenderingUtils.AlterLightingValue_DirectColorAndIntensity(index, zeroColorAndIntensity);
            // Ambience packs main light intensity in x and skybox reflection intensity in z, and
            // stores the skybox ambient intensity twice, in y and w.
            ambienceColorAndIntensity.x = environmentConfig.MainLightIntensity;
            ambienceColorAndIntensity.y = environmentConfig.skyboxAmbientIntensity;
            ambienceColorAndIntensity.z = environmentConfig.skyboxReflectionIntensity;
            ambienceColorAndIntensity.w = environmentConfig.skyboxAmbientIntensity;
            CampusRenderingUtils.s_LightAmbienceColorAndIntensity[index] = ambienceColorAndIntensity;
            // Falloff vars hold point light intensity in x and room falloff in y, with z and w
            // zero.
            CampusRenderingUtils.s_LightingRoomFalloffVars[index] = new UnityEngine.Vector4(environmentConfig.pointLightIntensity, environmentConfig.pointLightRoomFalloff, 0f, 0f);
            CampusRenderingUtils.s_LightingRoomFalloffColor[index] = new UnityEngine.Vector4(environmentConfig.RoomFalloffColor.r, environmentConfig.RoomFalloffColor.g, environmentConfig.RoomFalloffColor.b, environmentConfig.RoomFalloffColor.a);
            CampusRenderingUtils.s_LightingSHAr[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 0);
            CampusRenderingUtils.s_LightingSHAg[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 1);
            CampusRenderingUtils.s_LightingSHAb[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 2);
            CampusRenderingUtils.s_LightingSHBr[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 3);
            CampusRenderingUtils.s_LightingSHBg[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 4);
            CampusRenderingUtils.s_LightingSHBb[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 5);
            CampusRenderingUtils.s_LightingSHC[index] = ValueTypeUtils.MatrixColumnToVector4(environmentConfig.SphericalHarmonics, 6);
            // Reflection parameters hold probe falloff in x, the probe member id in y and the
            // probe offset's x and y in z and w.
            UnityEngine.Vector4 reflectionParameters = default(UnityEngine.Vector4);
            reflectionParameters.x = environmentConfig.reflectionProbeFalloff;
            reflectionParameters.y = environmentConfig.reflectionProbeMemberId;
            reflectionParameters.z = environmentConfig.reflectionProbeOffset.x;
            reflectionParameters.w = environmentConfig.reflectionProbeOffset.y;
            CampusRenderingUtils.s_LightingParameters[index] = reflectionParameters;
        }

        /// <summary>
        /// Overwrites one slot of the shared direct-light table without uploading it; shaders see
        /// the change only on the next PushGlobalLightingVariables call. That call rewrites every
        /// slot it fills before uploading, so a change to such a slot does not survive it.
        /// </summary>
        public static void AlterLightingValue_DirectColorAndIntensity(int index, UnityEngine.Vector4 value)
        {
            // An index outside 0 to 31 throws IndexOutOfRangeException.
            CampusRenderingUtils.s_LightColorAndIntensity[index] = value;
        }
    }
}
