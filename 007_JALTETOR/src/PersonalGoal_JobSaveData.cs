/*
 * Job goal save record that adds a completion count to the base fields.
 */
using System;

namespace JALTETOR
{
  public class PersonalGoal_JobSaveData : PersonalGoal_SaveData
  {
    public Int32 NumComplete;
  }
}
