using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The sky, reflection, fog and shadow values the campus renderer uploads to the lighting shader.
/// </summary>
public partial class LightingConfig
{
	public float exteriorSkyMaxIntensity;
	public float interiorSkyMaxIntensity;
	public float exteriorReflectionStrength;
	public float interiorReflectionStrength;
	public Color exteriorFogColor;
	public Color interiorFogColor;
	public float shadowStrength;
	public float shadowRange;
	public float shadowFade;
	public float shadowRampStart;
	public float shadowRampEnd;
	public float shadowMaxDistance;
	public float shadowLightIntensityRangeStart;
	public float shadowLightIntensityRangeEnd;
	public float shadowLightIntensityStrengthRangeStart;
	public float shadowLightIntensityStrengthRangeEnd;
	public LightingEnvironmentConfigList Environments = new LightingEnvironmentConfigList();

	// The light set-up of a stand-alone scene (the icon exporter's): its main light, the indirect
	// light, the camera's field of view and whether the main light casts shadows.
	public Color LightColour = Color.white;
	public float LightIntensity = 1f;
	public float IndirectLightIntensity = 1f;
	public Color IndirectAmbientLightColour = Color.white;
	public float AmbientOcclusionDirectLightingStrength;
	public bool MainLightShadows = true;
	public float CameraFOV = 60f;

	/// <summary>
	/// The campus's directional (sun) light.
	/// </summary>
	public Light DirectionalLight;

	/// <summary>
	/// The ambient light of the environment.
	/// </summary>
	public class EnvironmentLightingSettings
	{
		public Color ambientLight = Color.black;
	}

	public EnvironmentLightingSettings EnvironmentLighting = new EnvironmentLightingSettings();

	/// <summary>
	/// A reflection cubemap and the lighting environment it is captured for; the default entry
	/// also gives how many environment slots the cubemap array holds.
	/// </summary>
	public class ReflectionsCubemap
	{
		public int environmentID = -1;
		public int environmentCount = 1;
		public UnityEngine.AddressableAssets.AssetReferenceT<Cubemap> reflectionCubemap;
	}

	public ReflectionsCubemap ReflectionCubemapDefault = new ReflectionsCubemap();

	public System.Collections.Generic.List<ReflectionsCubemap> ReflectionCubemaps = new System.Collections.Generic.List<ReflectionsCubemap>();

	/// <summary>
	/// The layer of the lights that light the gameplay scene.
	/// </summary>
	public int GameplaySceneLightLayer;

	/// <summary>
	/// The sun's phase over time (0 to 1), and the speed time runs through it.
	/// </summary>
	public AnimationCurve LightPhase = AnimationCurve.Linear(0f, 0f, 1f, 1f);
	public float LightPhaseSpeed = 1f;

	/// <summary>
	/// Applies the light set-up to the directional lights under root and to the scene's ambient
	/// light.
	/// </summary>
	public void SetLighting(GameObject root)
	{
		if (root != null)
		{
			foreach (Light light in root.GetComponentsInChildren<Light>(true))
			{
				if (light.type != LightType.Directional)
					continue;
				light.color = LightColour;
				light.intensity = LightIntensity;
				light.shadowStrength = MainLightShadows ? shadowStrength : 0f;
			}
		}
		RenderSettings.ambientLight = IndirectAmbientLightColour * IndirectLightIntensity;
	}
}
