/*
 * Keeps the player's saved video preferences and the engine's rendering state in step: most
 * property setters write the new value into the LocalPreferences object and push it straight to
 * Unity's QualitySettings, the active URP asset, post-processing volumes or the main camera.
 * InitFromPreferences must run before any preference-backed member is used, because those members
 * all dereference the stored preferences. ApplyCurrentSettings pushes every preference again in
 * one pass, and both init and quality-level changes reuse it. A framerate override flag lets a
 * caller hold a temporary limit through that reapplication until it is cleared. Water and
 * plot-highlight members forward values to render features held by the instance.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

using BELLENOWater;

namespace JALTETOR
{
    /// <summary>
    /// Holds the currently active video settings configurations. Effectively video settings that need to be recalculated if anything changes outside of video settings config.
    /// </summary>
    public class ActiveVideoSettings
    {
        /// <summary>
        /// Clamp bounds for the global LOD bias, applied only when the value reaches
        /// QualitySettings; the stored preference keeps whatever was set.
        /// </summary>
        private const float kMinGlobalLODBias = 0.3f;
        private const float kMaxGlobalLODBias = 2.0f;

        /// <summary>
        /// Stored only; it takes effect the next time RefreshAmbientOcclusion or
        /// ApplyCurrentSettings runs, and when true it overrides any AO mode and quality.
        /// </summary>
        public bool DisableAO { get; set; }
        /// <summary>
        /// Unlike most setters here, VSync and FramerateLimit only update the preference, so a
        /// change reaches the engine only through ApplyCurrentSettings (or ClearFramerateOverride
        /// for the limit).
        /// </summary>
        public LocalPreferences.VideoPreferences.VSyncMode VSync { get => _localPreferences.Video.VSync; set => _localPreferences.Video.VSync = value; }
        public int FramerateLimit { get => _localPreferences.Video.FramerateLimit; set => _localPreferences.Video.FramerateLimit = value; }
        /// <summary>
        /// Each setter of this form stores the value first and then applies it immediately, so the
        /// preference and the engine state stay equal after a single assignment.
        /// </summary>
        public LocalPreferences.VideoPreferences.ShadowQualityMode ShadowQuality { get => _localPreferences.Video.QualityPreferences.ShadowQuality; set { _localPreferences.Video.QualityPreferences.ShadowQuality = value; SetShadowQuality_Internal(value); } }
        public LocalPreferences.VideoPreferences.TextureQualityMode TextureQuality { get => _localPreferences.Video.QualityPreferences.TextureQuality; set { _localPreferences.Video.QualityPreferences.TextureQuality = value; SetTextureQuality_Internal(value); } }
        /// <summary>
        /// Write-only: it goes straight to the pipeline's HDR switch without touching the stored
        /// preference.
        /// </summary>
        public LocalPreferences.VideoPreferences.PostProcessingQualityMode PostProcessingQuality { set => SetPostProcessingQuality_Internal(value); }
        public LocalPreferences.VideoPreferences.AmbientOcclusionMode AmbientOcclusionMode => _localPreferences.Video.QualityPreferences.AmbientOcclusionMode;
        public LocalPreferences.VideoPreferences.AmbientOcclusionQualityMode AmbientOcclusionQualityMode => _localPreferences.Video.QualityPreferences.AmbientOcclusionQualityMode;
        public LocalPreferences.VideoPreferences.AntiAliasingMode AntiAliasing => _localPreferences.Video.QualityPreferences.AntiAliasing;
        public LocalPreferences.VideoPreferences.AntiAliasingQualityMode AntiAliasingQuality => _localPreferences.Video.QualityPreferences.AntiAliasingQuality;
        public LocalPreferences.VideoPreferences.AnimationSkinningQualityMode AnimationSkinningQuality => _localPreferences.Video.QualityPreferences.AnimationSkinningQualityMode;
        /// <summary>
        /// Lets callers check that InitFromPreferences has run before touching the
        /// preference-backed members, which would otherwise throw on a null reference.
        /// </summary>
        public bool HasLocalPreferences => _localPreferences != null;
        public float RenderScale { get => _localPreferences.Video.QualityPreferences.RenderScale; set { _localPreferences.Video.QualityPreferences.RenderScale = value; SetRenderScale_Internal(value); } }
        public int MSAACount { get => _localPreferences.Video.QualityPreferences.MSAACount; set { _localPreferences.Video.QualityPreferences.MSAACount = value; SetMSAACount_Internal(value); } }
        public bool Bloom { get => _localPreferences.Video.QualityPreferences.Bloom; set { _localPreferences.Video.QualityPreferences.Bloom = value; SetBloomState_Internal(value); } }
        public bool DepthOfField { get => _localPreferences.Video.QualityPreferences.DepthOfField; set { _localPreferences.Video.QualityPreferences.DepthOfField = value; SetDepthOfFieldState_Internal(value); } }
        public bool AnisoFiltering { get => _localPreferences.Video.QualityPreferences.AnisoFiltering; set { _localPreferences.Video.QualityPreferences.AnisoFiltering = value; SetAnisoFiltering_Internal(value); } }
        /// <summary>
        /// Only stored here; nothing in this class applies it to the engine.
        /// </summary>
        public float CharacterCullBias { get => _localPreferences.Video.QualityPreferences.CharacterCullBias; set => _localPreferences.Video.QualityPreferences.CharacterCullBias = value; }
        public float GlobalLODBias { get => _localPreferences.Video.QualityPreferences.GlobalLODBias; set { _localPreferences.Video.QualityPreferences.GlobalLODBias = value; SetLODBias_Internal(value); } }
        public float MaxCameraZoomScalar => _videoSettingsConfig.MaxCameraZoomScalar;

        private LocalPreferences _localPreferences;
        private VideoSettingsConfig _videoSettingsConfig;
        private readonly HBAORenderFeature _HBAOFeature;
        private readonly ScreenSpaceAmbientOcclusion _SSAOFeature;
        private readonly BELLENOWaterRenderFeature _BELLENOWaterFeature;
        private readonly BELLENOLevelWaterRenderFeature _BELLENOLevelWaterRenderFeature;
        private readonly PlotHighlightRenderFeature _PlotHighlightRenderFeature;
        /// <summary>
        /// True while a caller-imposed limit is active, so ApplyCurrentSettings leaves
        /// Application.targetFrameRate alone instead of restoring the preference value.
        /// </summary>
        private bool _framerateLimitOverridden = false;

        /// <summary>
        /// Stores the preferences reference (not a copy), so later setters mutate the caller's
        /// object, then pushes every setting to the engine.
        /// </summary>
        public void InitFromPreferences(LocalPreferences localPreferences)
        {
            _localPreferences = localPreferences;
            ApplyCurrentSettings();
        }

        /// <summary>
        /// The override limit is never written to preferences; it stays in force across
        /// ApplyCurrentSettings calls until ClearFramerateOverride is called.
        /// </summary>
        public void SetFramerateOverride(int limit)
        {
            // Use the actual framerate limit. Indicates we have been overridden.
            _framerateLimitOverridden = true;
            SetFramerateLimit_Internal(limit);
        }

        /// <summary>
        /// Clears the flag and restores the limit from the saved preference.
        /// </summary>
        public void ClearFramerateOverride()
        {
            _framerateLimitOverridden = false;
            SetFramerateLimit_Internal(FramerateLimit);
        }

        /// <summary>
        /// Re-evaluates AO with the current DisableAO flag; call it after changing DisableAO, since
        /// that property has no side effect of its own.
        /// </summary>
        public void RefreshAmbientOcclusion()
        {
            SetAmbientOcclusion_Internal(_videoSettingsConfig, _HBAOFeature, _SSAOFeature, AmbientOcclusionMode, AmbientOcclusionQualityMode, DisableAO);
        }
        /// <summary>
        /// Both preference values are written before the shared AO routine reads them back through
        /// the properties.
        /// </summary>
        public void SetAmbientOcclusion(LocalPreferences.VideoPreferences.AmbientOcclusionMode mode, LocalPreferences.VideoPreferences.AmbientOcclusionQualityMode quality)
        {
            _localPreferences.Video.QualityPreferences.AmbientOcclusionMode = mode;
            _localPreferences.Video.QualityPreferences.AmbientOcclusionQualityMode = quality;

            SetAmbientOcclusion_Internal(_videoSettingsConfig, _HBAOFeature, _SSAOFeature, AmbientOcclusionMode, AmbientOcclusionQualityMode, DisableAO);
        }

        public void SetAntiAliasing(LocalPreferences.VideoPreferences.AntiAliasingMode antiAliasingMode, LocalPreferences.VideoPreferences.AntiAliasingQualityMode antiAliasingQuality)
        {
            _localPreferences.Video.QualityPreferences.AntiAliasing = antiAliasingMode;
            _localPreferences.Video.QualityPreferences.AntiAliasingQuality = antiAliasingQuality;

            SetAntiAliasing_Internal(AntiAliasing, AntiAliasingQuality);
        }

        public void SetAnimationSkinningQuality(LocalPreferences.VideoPreferences.AnimationSkinningQualityMode animationSkinningQualityMode)
        {
            _localPreferences.Video.QualityPreferences.AnimationSkinningQualityMode = animationSkinningQualityMode;
            SetAnimationSkinningQuality_Internal(animationSkinningQualityMode);
        }

        /// <summary>
        /// Each missing link in the chain (feature, then its config) logs a warning and returns
        /// without changing anything.
        /// </summary>
        public void SetWaterReflectionEnabled(bool enable)
        {
            if (_BELLENOWaterFeature == null)
            {
                Debug.LogWarning("ActiveVideoSettings has null _BELLENOWaterFeature. ");
                return;
            }

            if (_BELLENOWaterFeature.rendererFeatureConfig == null)
            {
                Debug.LogWarning($"ActiveVideoSettings has null _BELLENOWaterFeature.WaterConfig. ");
                return;
            }
            
            // The reflection flag is written before the APV monitor check, so a missing monitor
            // only produces a warning and the flag stays set.
            _BELLENOWaterFeature.rendererFeatureConfig.renderReflectionPass = enable;

            if (_BELLENOWaterFeature.rendererFeatureConfig.APVMonitor == null)
            {
                Debug.LogWarning($"ActiveVideoSettings has null APVMonitor, (enable APV rendering). ");
                return;
            }
        }

        /// <summary>
        /// These water setters dereference the level water feature and its config with no null
        /// check, unlike SetWaterReflectionEnabled.
        /// </summary>
        public void SetWaterCullingOverrideEnabled(bool enable)
        {
            _BELLENOLevelWaterRenderFeature.LevelWaterConfig.overrideCullingDistance = enable;
        }

        public void SetWaterCullingOverrideDistance(float value)
        {
            _BELLENOLevelWaterRenderFeature.LevelWaterConfig.overrideCullingDistanceValue = value;
        }

        /// <summary>
        /// The height is expressed as the Y scale of the config's transform, with X and Z fixed at
        /// 1; for example a height of 3 gives a scale of (1, 3, 1).
        /// </summary>
        public void SetLevelWaterHeight(float height)
        {
            _BELLENOLevelWaterRenderFeature.LevelWaterConfig.transform.localScale = new Vector3(1, height, 1);
        }

        /// <summary>
        /// Copies the culling override flag, culling distance and plane height from the given
        /// config onto the level water feature's own config.
        /// </summary>
        public void ApplyLevelWaterConfigValues(LevelWaterConfig levelWaterConfig)
        {
            SetWaterCullingOverrideEnabled(levelWaterConfig.overrideCullingDistance);
            SetWaterCullingOverrideDistance(levelWaterConfig.overrideCullingDistanceValue);
            SetLevelWaterHeight(levelWaterConfig.waterPlaneHeight);
        }

        public void ApplyPlotHighlightRenderConfig(PlotHighlightRenderConfig plotHighlightRenderConfig)
        {
            // Replaces the feature's config reference; the feature then works with the caller's
            // object itself.
            _PlotHighlightRenderFeature.PlotHighlightRenderConfig = plotHighlightRenderConfig;
        }
        
        /// <summary>
        /// The config applies the quality level first and the saved preferences are pushed
        /// afterwards, so they end up on top of whatever that level set.
        /// </summary>
        public void SetQualityLevel(QualityLevels.QualityLevel level)
        {
            _videoSettingsConfig.SetQualityLevel(level, _HBAOFeature, _SSAOFeature);

            ApplyCurrentSettings();
        }

        public void ApplyCurrentSettings()
        {
            // This pass sets AO without the DisableAO flag, which is why RefreshAmbientOcclusion
            // runs last to apply the flag on top.
            ApplyQualitySettings(_localPreferences, _videoSettingsConfig, _HBAOFeature, _SSAOFeature);
            SetDepthOfFieldState_Internal(DepthOfField);
            SetVSync_Internal(VSync);
            if (!_framerateLimitOverridden)
            {
                SetFramerateLimit_Internal(FramerateLimit);
            }
            RefreshAmbientOcclusion();
        }

        private void ApplyQualitySettings()
        {
            ApplyQualitySettings(_localPreferences, _videoSettingsConfig, _HBAOFeature, _SSAOFeature);
        }

        #region Internal application

        /// <summary>
        /// Static so the quality preferences can be pushed without an instance; the caller supplies
        /// every dependency, and null AO features are skipped.
        /// </summary>
        public static void ApplyQualitySettings(LocalPreferences localPreferences, VideoSettingsConfig videoSettingsConfig, HBAORenderFeature hbaoFeature, ScreenSpaceAmbientOcclusion ssaoFeature)
        {
            var prefs = localPreferences.Video.QualityPreferences;

            SetShadowQuality_Internal(prefs.ShadowQuality);
            SetTextureQuality_Internal(prefs.TextureQuality);
            SetPostProcessingQuality_Internal(prefs.PostProcessingQuality);
            SetAmbientOcclusion_Internal(videoSettingsConfig, hbaoFeature, ssaoFeature, prefs.AmbientOcclusionMode, prefs.AmbientOcclusionQualityMode, false);
            SetAntiAliasing_Internal(prefs.AntiAliasing, prefs.AntiAliasingQuality);
            SetAnimationSkinningQuality_Internal(prefs.AnimationSkinningQualityMode);
            SetRenderScale_Internal(prefs.RenderScale);
            SetMSAACount_Internal(prefs.MSAACount);
            SetBloomState_Internal(prefs.Bloom);
            SetAnisoFiltering_Internal(prefs.AnisoFiltering);
            SetLODBias_Internal(prefs.GlobalLODBias);
        }

        private void SetFramerateLimit_Internal(int limit)
        {
            Application.targetFrameRate = limit;
        }

        /// <summary>
        /// Maps the VSync mode to Unity's vSyncCount: 1 waits for every vertical blank, 2 for every
        /// second one, and any other mode turns VSync off.
        /// </summary>
        private void SetVSync_Internal(LocalPreferences.VideoPreferences.VSyncMode vsyncMode)
        {
            switch (vsyncMode)
            {
                case LocalPreferences.VideoPreferences.VSyncMode.EveryFrame:
                    QualitySettings.vSyncCount = 1;
                    break;
                case LocalPreferences.VideoPreferences.VSyncMode.EverySecondFrame:
                    QualitySettings.vSyncCount = 2;
                    break;
                default:
                    QualitySettings.vSyncCount = 0;
                    break;
            }
        }

        private static void SetLODBias_Internal(float bias)
        {
            // For example, 2.5 becomes 2.0 and 0.1 becomes 0.3 before Unity sees them.
            QualitySettings.lodBias = Mathf.Clamp(bias, kMinGlobalLODBias, kMaxGlobalLODBias);
        }

        private static void SetAnisoFiltering_Internal(bool enabled)
        {
            QualitySettings.anisotropicFiltering = enabled ? AnisotropicFiltering.Enable : AnisotropicFiltering.Disable;
        }

        /// <summary>
        /// FindObjectsOfType returns only active loaded Volumes, so a volume that appears later
        /// keeps its profile's state until this runs again.
        /// </summary>
        private static void SetBloomState_Internal(bool bloomActive)
        {
            foreach (var volume in Object.FindObjectsOfType<Volume>())
            {
                // The change goes to the shared profile asset, so every volume that uses that
                // profile sees it, including ones that were not found.
                if (volume.sharedProfile != null && volume.sharedProfile.TryGet(out UnityEngine.Rendering.Universal.Bloom bloom))
                {
                    bloom.active = bloomActive;
                }
            }
        }

        private void SetDepthOfFieldState_Internal(bool active)
        {
            foreach (var volume in Object.FindObjectsOfType<Volume>())
            {
                if (volume.sharedProfile != null && volume.sharedProfile.TryGet(out UnityEngine.Rendering.Universal.DepthOfField depthOfField))
                {
                    depthOfField.active = active;
                }
            }
        }

        /// <summary>
        /// When the active pipeline is not a URP asset, this and the other pipeline setters
        /// silently do nothing.
        /// </summary>
        private static void SetMSAACount_Internal(int msaaCount)
        {
            if (GraphicsSettings.currentRenderPipeline is UniversalRenderPipelineAsset pipeline)
            {
                pipeline.msaaSampleCount = msaaCount;
            }
        }

        private static void SetRenderScale_Internal(float renderScale)
        {
            if (GraphicsSettings.currentRenderPipeline is UniversalRenderPipelineAsset pipeline)
            {
                pipeline.renderScale = renderScale;
            }
        }

        private static void SetAmbientOcclusion_Internal(VideoSettingsConfig videoSettingsConfig, HBAORenderFeature hbaoFeature, ScreenSpaceAmbientOcclusion ssaoFeature, LocalPreferences.VideoPreferences.AmbientOcclusionMode mode, LocalPreferences.VideoPreferences.AmbientOcclusionQualityMode quality, bool forceDisableAO)
        {
            // AO runs only if it is not force-disabled, the mode is not None and the quality is
            // not Off; for example SSAO with quality Off disables both features.
            bool enableAO = !forceDisableAO
                && mode != LocalPreferences.VideoPreferences.AmbientOcclusionMode.None
                && quality != LocalPreferences.VideoPreferences.AmbientOcclusionQualityMode.Off;

            if (hbaoFeature != null)
            {
                // At most one feature ends up active: HBAO only for the HBAO mode, SSAO only for
                // the SSAO mode.
                hbaoFeature.SetActive(enableAO && mode == LocalPreferences.VideoPreferences.AmbientOcclusionMode.HBAO);
            }

            if (ssaoFeature != null)
            {
                ssaoFeature.SetActive(enableAO && mode == LocalPreferences.VideoPreferences.AmbientOcclusionMode.SSAO);
            }
        }

        private static void SetAntiAliasing_Internal(LocalPreferences.VideoPreferences.AntiAliasingMode antiAliasingMode, LocalPreferences.VideoPreferences.AntiAliasingQualityMode antiAliasingQuality)
        {
            // Only the camera tagged MainCamera is configured; if none exists the call does
            // nothing, and a camera tagged later keeps its settings until this is applied again.
            var camera = Camera.main;
            if (camera == null)
            {
                return;
            }

            var cameraData = camera.GetUniversalAdditionalCameraData();

            // Unrecognised modes fall back to no anti-aliasing.
            switch (antiAliasingMode)
            {
                case LocalPreferences.VideoPreferences.AntiAliasingMode.TAA:
                    cameraData.antialiasing = AntialiasingMode.TemporalAntiAliasing;
                    break;
                case LocalPreferences.VideoPreferences.AntiAliasingMode.FXAA:
                    cameraData.antialiasing = AntialiasingMode.FastApproximateAntialiasing;
                    break;
                case LocalPreferences.VideoPreferences.AntiAliasingMode.SMAA:
                    cameraData.antialiasing = AntialiasingMode.SubpixelMorphologicalAntiAliasing;
                    break;
                default:
                    cameraData.antialiasing = AntialiasingMode.None;
                    break;
            }

            // Any quality other than Low or High maps to Medium.
            switch (antiAliasingQuality)
            {
                case LocalPreferences.VideoPreferences.AntiAliasingQualityMode.Low:
                    cameraData.antialiasingQuality = AntialiasingQuality.Low;
                    break;
                case LocalPreferences.VideoPreferences.AntiAliasingQualityMode.High:
                    cameraData.antialiasingQuality = AntialiasingQuality.High;
                    break;
                default:
                    cameraData.antialiasingQuality = AntialiasingQuality.Medium;
                    break;
            }
        }

        private static void SetPostProcessingQuality_Internal(LocalPreferences.VideoPreferences.PostProcessingQualityMode mode)
        {
            if (GraphicsSettings.currentRenderPipeline is UniversalRenderPipelineAsset pipeline)
            {
                // HDR stays on for every post-processing quality except Low.
                pipeline.supportsHDR = mode != LocalPreferences.VideoPreferences.PostProcessingQualityMode.Low;
            }
        }

        /// <summary>
        /// masterTextureLimit drops that many top mip levels: High keeps full resolution (0),
        /// Medium halves it (1), and anything else quarters it (2).
        /// </summary>
        private static void SetTextureQuality_Internal(LocalPreferences.VideoPreferences.TextureQualityMode qualityMode)
        {
            switch (qualityMode)
            {
                case LocalPreferences.VideoPreferences.TextureQualityMode.High:
                    QualitySettings.masterTextureLimit = 0;
                    break;
                case LocalPreferences.VideoPreferences.TextureQualityMode.Medium:
                    QualitySettings.masterTextureLimit = 1;
                    break;
                default:
                    QualitySettings.masterTextureLimit = 2;
                    break;
            }
        }

        private static void SetStreamingMipMapsMaxFileRequestsPerAvaiableCore(int requestsPerCore)
        {
            QualitySettings.streamingMipmapsMaxFileIORequests = requestsPerCore * SystemInfo.processorCount;
        }

        private static void SetAnimationSkinningQuality_Internal(LocalPreferences.VideoPreferences.AnimationSkinningQualityMode qualityMode)
        {
            // The GPU mode blends four bone weights per vertex; every other mode uses two.
            QualitySettings.skinWeights = qualityMode == LocalPreferences.VideoPreferences.AnimationSkinningQualityMode.GPU
                ? SkinWeights.FourBones
                : SkinWeights.TwoBones;
        }

        /// <summary>
        /// Off sets the shadow distance to 0 and leaves the cascade count as it was; Low gives 50
        /// with one cascade, High 150 with four, and any other mode 100 with two.
        /// </summary>
        private static void SetShadowQuality_Internal(LocalPreferences.VideoPreferences.ShadowQualityMode qualityMode)
        {
            if (!(GraphicsSettings.currentRenderPipeline is UniversalRenderPipelineAsset pipeline))
            {
                return;
            }

            switch (qualityMode)
            {
                case LocalPreferences.VideoPreferences.ShadowQualityMode.Off:
                    pipeline.shadowDistance = 0f;
                    break;
                case LocalPreferences.VideoPreferences.ShadowQualityMode.Low:
                    pipeline.shadowDistance = 50f;
                    pipeline.shadowCascadeCount = 1;
                    break;
                case LocalPreferences.VideoPreferences.ShadowQualityMode.High:
                    pipeline.shadowDistance = 150f;
                    pipeline.shadowCascadeCount = 4;
                    break;
                default:
                    pipeline.shadowDistance = 100f;
                    pipeline.shadowCascadeCount = 2;
                    break;
            }
        }
        #endregion
    }
}
