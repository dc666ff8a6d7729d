/*
 * Specializes ESCharacterModifier_Attribute for ECCharacterModifier_Social and adds no members of
 * its own.
 */
using Unity.Entities;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public class ESCharacterModifierSocial : ESCharacterModifier_Attribute<ECCharacterModifier_Social>
	{
	}
}
