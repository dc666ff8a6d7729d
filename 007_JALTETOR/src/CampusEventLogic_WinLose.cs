/*
 * Defines a campus event that ends in a win or a lose. It uses a pluggable IWinLoseLogic and, for
 * each side, an advisor message, status effect numbers and character modifiers. The nested
 * Instance implements IChallengeOutcome, so callers can ask it for an ObjectiveCompletion.
 */
using System;
using UnityEngine.Serialization;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class CampusEventLogic_WinLose : CampusEventLogicDefinition
{
	[Serializable]
	public class WinLoseCharacterModifiers : ICharacterModifierContainer, ISerializationCallbackReceiver
	{
		[SerializeField]
		private int _id;

		[SerializeReference]
		public CharacterModifier[] Modifiers;

		public int GetID()
		{
			return default;
		}

		public CharacterModifier[] GetCharacterModifiers()
		{
			return null;
		}

		public void OnBeforeSerialize()
		{
		}

		public void OnAfterDeserialize()
		{
		}
	}

	public class Instance : CampusEventLogic, IChallengeOutcome
	{
		private CampusEventLogic_WinLose _definition;

		public override int ID => default;

		public override CampusEventLogicDefinition Definition => default;

		public override CampusEventLogicSaveData CreateSaveData()
		{
			return default;
		}

		public override void PostRestoreSave()
		{
		}

		public override void End(bool cancelled)
		{
		}

		public ObjectiveCompletion GetOutcome()
		{
			return default;
		}
	}

	/// <summary>
	/// SerializeReference lets this field hold any IWinLoseLogic implementation, such as
	/// WinLoseLogic_ChallengerScore or WinLoseLogic_Cheeseball.
	/// </summary>
	[SerializeReference]
	public IWinLoseLogic Logic;

	public MessageAdvisorDefinition AdvisorWinMessage;

	public MessageAdvisorDefinition AdvisorLoseMessage;

	public int[] StatusEffectsWin;

	public int[] StatusEffectsLose;

	public WinLoseCharacterModifiers CharacterModifierssWin;

	public WinLoseCharacterModifiers CharacterModifierssLose;

	public override CampusEventLogic Create(CampusEventInstance campusEvent)
	{
		return default;
	}

	public override CampusEventLogic CreateFromSave(CampusEventInstance campusEvent, CampusEventLogicSaveData saveData, BELLENO.Core.ManagedEntityDictionary entities)
	{
		return default;
	}

	public override CampusEventLogicDynamicData CreateDynamicData()
	{
		return default;
	}

	public CampusEventLogic_WinLose()
	{
	}
}
