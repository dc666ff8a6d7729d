/*
 * Base asset that pairs an ID with an integer EnumValue. It overrides Equals and GetHashCode and
 * implements IComparable, so instances can be compared and sorted.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AnimationEnumDefinition : ScriptableObjectWithID, IComparable<AnimationEnumDefinition>
{
	public int EnumValue;

	public override bool Equals(object obj)
	{
		return default(bool);
	}

	public override int GetHashCode()
	{
		return default(int);
	}

	public int CompareTo(AnimationEnumDefinition other)
	{
		return default(int);
	}
}
