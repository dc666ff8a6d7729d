/*
 * Specializes ESCharacterModifier_Attribute for ECCharacterModifier_Sober and adds no members of
 * its own.
 */
using Unity.Entities;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public class ESCharacterModifierSober : ESCharacterModifier_Attribute<ECCharacterModifier_Sober>
	{
	}
}
