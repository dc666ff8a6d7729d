using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The culling settings of a model variant: its variant state, and whether its particles play.
/// </summary>
public class EditorCullingScriptingSettings : MonoBehaviour
{
	public int VariantState;

	public void SetParticleStates(bool play)
	{
		foreach (ParticleSystem particleSystem in GetComponentsInChildren<ParticleSystem>())
		{
			if (play)
				particleSystem.Play();
			else
				particleSystem.Stop();
		}
	}
}
