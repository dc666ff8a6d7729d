/*
 * Base save record for a goal: definition ID, start time and progress.
 */
using System;

namespace JALTETOR
{
	public class PersonalGoal_SaveData
	{
    public Int32 DefinitionID;
    public Single StartTime;
    public Single Progress;
	}
}
