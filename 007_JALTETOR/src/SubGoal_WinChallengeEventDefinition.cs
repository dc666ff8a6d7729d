using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// Serializable settings for a sub-goal on winning challenge events, naming a specific campus event
/// and an event type together with a target count and description.
/// </summary>
[Serializable]
public class SubGoal_WinChallengeEventDefinition : SubGoalDefinition
{
	public int TargetCount;
	public LocalisedString Description;
	public CampusEventLiteDefinition Event;
	public CampusEventType EventType;

	public override bool KeepRunningIfComplete
	{
		get
		{
			return default(bool);
		}
	}

	public override ISubGoal CreateSubGoal()
	{
		return default(ISubGoal);
	}
}
