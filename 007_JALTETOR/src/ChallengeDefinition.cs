/*
 * Holds the serialized settings for a challenge: its timing, prerequisites, optional notice and
 * response rules, rewards, and the effect groups tied to issue, start, failure and success.
 * Concrete subclasses build the runtime Challenge through CreateChallenge. As written,
 * CheckConditions returns false and the validation methods do nothing.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public abstract class ChallengeDefinition : ObjectiveDefinition
{
	public bool IsTimed;

	public int DurationInDays;

	public bool AllowUpdateInSummerBreak;

	/// <summary>
	/// SerializeReference makes Unity store these entries polymorphically, so each list item or
	/// array element keeps its concrete subclass type.
	/// </summary>
	[SerializeReference]
	public List<IPrerequisite> Prerequisites;

	public bool IssueChallengeNotice;

	public int DaysUntilChallengeStart;

	public bool PlayerCanRejectChallengeNotice;

	public bool WaitForResponseBeforeChallengeStarts;

	[SerializeReference]
	public ChallengeMessageDefinition MessageNotice;

	public ChallengeReward RewardsToIssue;

	[SerializeReference]
	public ChallengeEffect[] EffectsOnIssue;

	public int EffectsOnStartDelayInDays;

	public bool NoRestartStartEffectsOnLevelLoad;

	[SerializeReference]
	public ChallengeEffect[] EffectsOnStart;

	[SerializeReference]
	public ChallengeEffect[] EffectsOnFailed;

	[SerializeReference]
	public ChallengeEffect[] EffectsOnSuccess;

	protected override bool UseDefaultRewards => false;

	public abstract Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, int? id = null);

	public bool CheckConditions(int periodsRunning)
	{
		return default(bool);
	}

	public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}

	private void ValidateChallengeEffects(ChallengeEffect[] effects, IValidateData validateData, bool withRuntimeLog, UnityEngine.Object asset)
	{
	}

	private void ValidateMessagePopupDefinition(bool withRuntimeLog, MessagePopupDefinition messagePopupDefinition, string fieldName)
	{
	}
}
