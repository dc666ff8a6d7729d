/*
 * Enum definition that adds a float Priority to EnumValue.
 */
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AnimationStatusEffectEnumDefinition : AnimationEnumDefinition
{
	public float Priority;
}
