using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Keeps the particle systems of a model in step; stops them all on request.
/// </summary>
public class ParticlesSyncComponent : MonoBehaviour
{
	public void StopAll()
	{
		foreach (ParticleSystem particleSystem in GetComponentsInChildren<ParticleSystem>())
			particleSystem.Stop();
	}
}
