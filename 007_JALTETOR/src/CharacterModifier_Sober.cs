/*
 * Binds the generic attribute modifier to the ECCharacterModifier_Sober component. Type returns
 * the default EAttribute value, and GetHUDDisplay returns false with its ref arguments untouched.
 */
using System;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	[Serializable]
	public class CharacterModifier_Sober : CharacterModifier_Attribute<ECCharacterModifier_Sober>
	{
		public override EAttribute Type
		{
			get
			{
				return default;
			}
		}

		public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
		{
			return default;
		}
	}
}
