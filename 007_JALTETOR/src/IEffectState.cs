using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The state of a visual effect.
/// </summary>
public interface IEffectState
{
	/// <summary>
	/// Scales the effect object evenly.
	/// </summary>
	public static void SetScale(GameObject effect, float scale)
	{
		if (effect != null)
			effect.transform.localScale = Vector3.one * scale;
	}
}
