/*
 * Abstract serializable base whose subclasses decide through IsValid whether a given character
 * passes.
 */
using System;
using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	[System.Serializable]
	public abstract class CharacterStatusEffectVaidator
	{
		public abstract bool IsValid(CharacterInstance character);

		public bool IsValidFor(CharacterInstance arg0) => default;
	}
}
