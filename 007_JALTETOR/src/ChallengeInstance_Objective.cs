/*
 * Challenge subclass typed to a Challenge_Objective definition. It overrides reward selection by
 * completion type, the summary text and icon, save and restore, and the check for whether an
 * entity relates to this challenge.
 */
#region Using Directives

using JALTETOR.CharacterEvents.Character;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using JALTETOR.UI;
using BELLENO.Core.Audio;
using UnityEngine;
using UnityEngine.AddressableAssets;

#endregion


namespace JALTETOR;


public class ChallengeInstance_Objective : Challenge
{
	private Challenge_Objective DefinitionObjective => default(Challenge_Objective);

	/// <summary>
	/// Rewards are returned as an array chosen for the given completion type.
	/// </summary>
	protected override IReward[] GetRewards(ObjectiveCompletion completionType)
	{
		return null;
	}

	public override string GetSummaryText()
	{
		return null;
	}

	public override AssetReferenceAtlasedSprite GetSummaryIcon()
	{
		return null;
	}

	public override ChallengeSaveData Save()
	{
		return null;
	}

	public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities)
	{
	}

	public override bool RelatesTo(Unity.Entities.Entity entity)
	{
		return false;
	}
}
