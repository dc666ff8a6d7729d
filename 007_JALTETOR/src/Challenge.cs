/*
 * Defines the abstract base for a level challenge objective. Subclasses supply the summary text
 * and icon, save and restore, and entity matching. The base declares hooks for the notice, start,
 * effects, timer updates, completion and rewards. The state enum runs from Unstarted through the
 * notice and waiting states to InProgress or Finished, with FailedToStart as a separate end state.
 * As written, every concrete member either does nothing or returns a fixed value: status reads
 * Unstarted, flags read false, day counts read zero, and the definition, rewards and reward
 * container are null or default.
 */
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public abstract class Challenge : LevelObjective
{
	/// <summary>
	/// Unstarted is explicitly 0, so it is both the enum's default value and the value
	/// ChallengeStatus returns.
	/// </summary>
	public enum ChallengeState
	{
		Unstarted = 0,
		WaitingForNoticeResponse,
		WaitingToStart,
		InProgress,
		Finished,
		FailedToStart
	}

	protected ChallengeRewardOption _challengeReward;

	private ChallengeState _challengeState;

	private ChallengeMessage _challengeNotice;

	protected float _timeCreated;

	private float _timeStarted;

	private List<ChallengeEffectInstance> _effects;

	private List<ChallengeEffectUpdateInstance> _effectsUpdate;

	private float _startEffectsDelay;

	private bool _effectsOnStartCreated;

	public ChallengeDefinition ChallengeDefinition => null;

	public ChallengeState ChallengeStatus
	{
		get
		{
			return default(ChallengeState);
		}
		// The setter discards its value, so reads keep returning Unstarted whatever is assigned.
		private set
		{
		}
	}

	/// <summary>
	/// HasStarted, DaysRunning, DaysSinceStart and DaysRemaining all return constants, so a
	/// challenge always reports zero days and not started.
	/// </summary>
	protected bool HasStarted => false;

	protected int DaysRunning => 0;

	public virtual int DaysSinceStart => 0;

	protected override bool RaiseDestroyOnComplete => false;

	public int DaysRemaining => 0;

	protected bool IsChallengeEvent { get; private set; }

	protected virtual bool AllowInvalidScoreRewards => false;

	public abstract string GetSummaryText();

	public abstract AssetReferenceAtlasedSprite GetSummaryIcon();

	public abstract ChallengeSaveData Save();

	public abstract void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities);

	public abstract bool RelatesTo(Entity entity);

	public override void Destroy()
	{
	}

	public bool IsChallengeStatusStarted()
	{
		return default(bool);
	}

	protected override void OnStart()
	{
	}

	protected void OnFailedToStart()
	{
	}

	protected override bool CheckForObjectiveCompletion()
	{
		return default(bool);
	}

	public override void ForceSuccess()
	{
	}

	public void ForceEventComplete(CampusEventInstance campusEvent)
	{
	}

	public override void Abandon()
	{
	}

	protected override void Complete(ObjectiveCompletion completionType)
	{
	}

	private void OnComplete()
	{
	}

	public virtual int CalculateChallengeScore()
	{
		return 0;
	}

	protected virtual void OnChallengeStarted()
	{
	}

	public virtual void OnPostLoad()
	{
	}

	private void StartEffects(ChallengeEffect[] effects, bool bIsRestoringFromSave = false)
	{
	}

	private void StartEffect(ChallengeEffect effect, bool bIsRestoringFromSave = false)
	{
	}

	protected virtual void OnChallengeFinished()
	{
	}

	private void IssueChallengeNotice()
	{
	}

	/// <summary>
	/// Takes an int response code, the same shape as the Func&lt;int, bool&gt; callback that
	/// challenge message definitions accept in CreateMessage.
	/// </summary>
	private bool HandleChallengeNoticeResponse(int response)
	{
		return default(bool);
	}

	private void DismissChallengeNotices()
	{
	}

	protected virtual bool AllowTimerUpdates()
	{
		return default(bool);
	}

	protected bool AllowUpdateForTimeOfYear()
	{
		return default(bool);
	}

	public virtual void Update(float timeDelta)
	{
	}

	protected virtual void UpdateChallenge(float timeDelta)
	{
	}

	protected bool IsComplete()
	{
		return default(bool);
	}

	protected override RewardContainer GetRewardContainer(ObjectiveCompletion completionType)
	{
		return default(RewardContainer);
	}

	protected override IReward[] GetRewards(ObjectiveCompletion completionType)
	{
		return null;
	}

	public virtual void LateRestoreCheck(LevelSaveDataVersion levelSaveDataVersion)
	{
	}

	/// <summary>
	/// This protected overload takes existing save data and is separate from the abstract
	/// parameterless Save, which subclasses must implement to produce that data.
	/// </summary>
	protected void Save(ChallengeSaveData saveData)
	{
	}

	/// <summary>
	/// Likewise, this overload is separate from the abstract RestoreFromSave that also takes the
	/// managed entity dictionary.
	/// </summary>
	protected void RestoreFromSave(ChallengeSaveData saveData)
	{
	}

	public virtual void SubstituteMessage(ref string title, ref string message)
	{
	}
}
