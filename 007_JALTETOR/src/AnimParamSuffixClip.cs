/*
 * Links a name to an animation clip and a stored integer hash code.
 */
using UnityEngine;

namespace JALTETOR;

public struct AnimParamSuffixClip
{
	public string Name;

	public AnimationClip Clip;

	public int HashCode;
}
