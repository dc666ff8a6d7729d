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
}
