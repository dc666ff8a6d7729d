using System;
using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// Serializable settings for a sub-goal on unlocking items: a description, an int Unlockable id,
/// its IUnlockable.EType and a required count. CreateSubGoal builds the ISubGoal.
/// </summary>
[Serializable]
public class SubGoal_UnlockKudoshItemDefinition : SubGoalDefinition
{
	public LocalisedString Description;
	public int Unlockable;
	public IUnlockable.EType Type;
	public int RequiredCount;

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

	/// <summary>
	/// Declared explicitly, so the class keeps a public parameterless constructor for
	/// serialization.
	/// </summary>
	public SubGoal_UnlockKudoshItemDefinition()
	{
	}
}
