/*
 * Definition asset for objective challenges, holding summary icons, whether the objective can be
 * abandoned, and its objective type. It creates the runtime challenge and validates its own data.
 */
#region Using Directives

using System;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

#endregion


namespace JALTETOR;


/// <summary>
/// Challenge Objective definition.
/// </summary>
public class Challenge_Objective : ChallengeDefinition
{
	/// <summary>
	/// The icon is held both as a direct sprite and as an addressable atlased reference.
	/// </summary>
	public Sprite IconSummary;

	public AssetReferenceAtlasedSprite IconSummaryReference;

	public bool CanAbandon;

	public ChallengeObjectiveType ObjectiveType;

	public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, int? id = null)
	{
		return null;
	}

	public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}
}
