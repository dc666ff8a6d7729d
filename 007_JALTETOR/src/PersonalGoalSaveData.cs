/*
 * Saved goal record, completed and failed goal counts, and time until the next goal.
 */
using BELLENO.Core.Grid;

namespace JALTETOR
{
	public class PersonalGoalSaveData
	{
    public PersonalGoal_SaveData SaveData;
    public int GoalsComplete;
    public int GoalsFailed;
    public float TimeUntilNextGoal;  
	}
}
