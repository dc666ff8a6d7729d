/*
 * Value structs that carry saved state: the game clock, pause flags, date and timeline stage, plus
 * one year's timetable with its activities, assigned staff ints and proxy staff. Copying either
 * struct copies the list references, not the lists, so copies share them.
 */
using System.Collections.Generic;

namespace JALTETOR
{
  public struct TimeSaveData
  {
    public float GameTime;
    public float UnscaledGameTime;
    public bool IsPausedByUser;
    public int Year;
    public int YearStarted;
    public int Period;
    public float ElapsedSecondsWithinPeriod;
    public bool TimelinePaused;
    public bool TimelineVisible;
    public bool PausedForSetup;
    public Timeline.EStage Stage;
    public int NewPausePointYear;
    public float NewPausePointPeriod;
    public int Month;
    public int Day;
    public bool pausedOnError;
  }

  public struct TimetableSaveData
  {
    public int Year;
    public float TimeOffset;
    public List<AcademicActivitySaveData> Activities;
    public List<int> AssignedStaff;
    public List<ProxyStaffSaveData> ProxyStaff;
  }
}
