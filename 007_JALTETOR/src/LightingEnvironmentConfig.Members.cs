using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The names the campus renderer reads the environment's lighting under, and the values it needs
/// that the environment holds nowhere else.
/// </summary>
public partial class LightingEnvironmentConfig
{

	public float pointLightIntensity;

	/// <summary>
	/// The environment's directional light and ambient light.
	/// </summary>
	public Light DirectionalLight;
	public LightingConfig.EnvironmentLightingSettings EnvironmentLighting = new LightingConfig.EnvironmentLightingSettings();
	public float pointLightRoomFalloff;
	public float skyboxAmbientIntensity;
	public float skyboxReflectionIntensity;
	public float reflectionProbeFalloff;
	public int reflectionProbeMemberId;
	public Vector2 reflectionProbeOffset;

	/// <summary>
	/// The layer the renderers lit by this environment are put on, and how they use light probes.
	/// </summary>
	public int Layer;
	public UnityEngine.Rendering.LightProbeUsage LightProbeUsage = UnityEngine.Rendering.LightProbeUsage.BlendProbes;
}
