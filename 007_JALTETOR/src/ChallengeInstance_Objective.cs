#region Using Directives

using HDR;
using Jukebox;
using JALTETOR.Battles.Outpost;
using JALTETOR.CharacterEvents.Character;
using JALTETOR.Characters;
using JALTETOR.Environment;
using JALTETOR.Environment.Facility;
using JALTETOR.Environment.FacilityModules;
using JALTETOR.UI.Modals;
using BELLENO.Core;
using BELLENO.Core.ExtensionMethods;
using BELLENO.Core.Game;
using BELLENO.Core.Localisation;
using JALTETOR.Header;
using JALTETOR.Interactions;
using JALTETOR.TPO;
using JALTETOR.TPO.States;
using JALTETOR.TPO.VBC;
using JALTETOR.UI;
using JALTETOR.UI.ConfirmationScreens;
using JALTETOR.UI.Data;
using JALTETOR.UI.Feedback;
using JALTETOR.UI.HUD;
using JALTETOR.UI.Objectives;
using JALTETOR.UI.PopUps;
using JALTETOR.Widgets;
using JALTETOR.Widgets.Universals;
using JALTETOR.World;
using BELLENO.Core.Audio;
using BELLENO.Game.Options;
using UnityEngine;
using JALTETOR.UI.Data.Base;
using JALTETOR.UI.Data.Objective;
using BELLENO.Core.ScriptableObjectDependency;
using BELLENO.Core.World;
using UnityEngine.AddressableAssets;

#endregion


namespace JALTETOR;


/// <summary>
/// Running instance of an objective challenge.
/// </summary>
public class ChallengeInstance_Objective : Challenge
{
	/// <summary>
	/// The definition this instance was created from, seen as an objective definition.
	/// </summary>
	private Challenge_Objective DefinitionObjective => default(Challenge_Objective);

	/// <summary>
	/// Rewards given for the way the objective was completed.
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

	/// <summary>
	/// Stores whether the objective was abandoned or failed.
	/// </summary>
	public override ChallengeSaveData Save()
	{
		return null;
	}

	/// <summary>
	/// Restores from save data; managed entities link saved ids back to live entities.
	/// </summary>
	public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities)
	{
	}

	/// <summary>
	/// Tells whether the given entity takes part in this challenge.
	/// </summary>
	public override bool RelatesTo(Unity.Entities.Entity entity)
	{
		return false;
	}
}
