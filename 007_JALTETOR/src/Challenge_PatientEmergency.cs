/*
 * Definition asset for patient emergency challenges, holding count bounds, arrival options,
 * patient and arrival-method ids, status effects and scoring tiers that map pass-rate percentages
 * to scores. It creates the runtime challenge and validates its data.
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
/// Challenge Patient Emergency definition.
/// </summary>
public class Challenge_PatientEmergency : ChallengeDefinition
{
	/// <summary>
	/// Marked Serializable so each percentage and score pair can be stored inside the
	/// PassRatePercentage array.
	/// </summary>
	[Serializable]
	public struct PassRateScore
	{
		public float Percentage;

		public int Score;
	}

	public LocalisedString LocSummary;

	public AssetReferenceAtlasedSprite IconSummaryReference;

	public LocalisedString DisplayType;

	public PassRateScore[] PassRatePercentage;

	public int MinCount;

	public int MaxCount;

	public SimpleCurveEvaluator UnivLevelMultiplier;

	public bool ArriveAsCrowd;

	public bool UseClosestArrivalPoint;

	public bool UntreatedPatientsShouldRageQuit;

	public bool TimerStartsOnFirstPatientArrival;

	public int[] Patients;

	public int[] ArrivalMethods;

	public string SFXChallengeStart;

	[SerializeField]
	public int[] StatusEffects;

	public MessageAdvisorDefinition AdvisorMessage;

	/// <summary>
	/// The id parameter is optional and nullable, so callers may leave it unset.
	/// </summary>
	public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, int? id = null)
	{
		return null;
	}

	public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}
}
