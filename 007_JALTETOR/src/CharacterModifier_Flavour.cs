/*
 * Serializable modifier that stores a localised text and an atlased sprite reference.
 * GetHUDDisplay returns false without writing its ref arguments, and Apply, Remove and
 * ApplyConstant leave the character and entity untouched.
 */
using System;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_Flavour : CharacterModifier
{
	[SerializeField]
	private LocalisedString _text;

	[SerializeField]
	private AssetReferenceAtlasedSprite _icon;

	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return false;
	}

	public override void Apply(CharacterInstance character)
	{
	}

	public override void Remove(CharacterInstance character)
	{
	}

	public override void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
	{
	}
}
