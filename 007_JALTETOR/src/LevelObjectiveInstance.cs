namespace JALTETOR;

/// <summary>
/// A career goal objective that stands for a level's root objective; it remembers whether its
/// sub-goals were restored from the save, until the flag is reset.
/// </summary>
public class LevelObjectiveInstance : CareerGoalObjectiveInstance
{
	public bool SubgoalsRestored { get; set; }

	public void ResetSubgoalsRestoredFlag()
	{
		SubgoalsRestored = false;
	}
}
