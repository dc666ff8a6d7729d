/*
 * Configures spy handling as an asset with an ID. It covers the course, percentage and count
 * limits for assigning moles, the assignment timing in days, the reveal objective, audio and
 * advisor messages, and the sabotage cooldown, radius and damage. It also holds learning-rate
 * values with curves over time in months, plus the trait and status effects involved.
 */
using UnityEngine;
using I2.Loc;
using BELLENO.Core.GOOSE;
using BELLENO.Core;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

public class SpyManagerConfig : ScriptableObjectWithID
{
	public CourseDefinition CourseDefinition;
	public int BottomPercent;
	public int MaxToAssign;
	public int MinAssignTimeDays;
	public int MaxAssignTimeDays;
	public ObjectiveDefinition RevealObjective;

	public string MoleRevealAudioEvent;
	public MessageAdvisorDefinition AdvisorMolesAssigned;

	public float SabotageCooldownInSeconds;
	public float SabotageRadius;
	public float SabotageDamagePerSecond;
	public SimpleCurveEvaluator DamageOverTimeInMonthsMultiplier;
	public float SabotageLearningRateMultiplier;
	public SimpleCurveEvaluator LearningRateOverTimeInMonthsMultiplier;

	public CharacterTraitDefinition MoleTrait;
	public CharacterStatusEffectBaseDefinition MoleRevealEffect;
	public CharacterStatusEffectBaseDefinition CharacterSabotageEffect;
	public MessageAdvisorDefinition AdvisorMoleLeft;
	/// <summary>
	/// Unlike AdvisorMoleLeft, this is an array, so several messages can be set for this case.
	/// </summary>
	public MessageAdvisorDefinition[] AdvisorNoMolesLeft;
}
