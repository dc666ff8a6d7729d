/*
 * Asset with the calendar and timetable settings for the game's year, which is split into periods
 * with a summer break.
 */
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
  public class TimelineConfig : ScriptableObjectWithID
  {
    public int YearStartMonth;
    public int PeriodsPerYear;
    public int SummerBreakPeriodsPerYear;
    public int StudentsArrivalPeriod;
    public int FirstLessonStartOffset;
    public float PeriodDurationInSeconds;
    public int TimetableLookAheadTimeInDays;
    public float MinTimeInClass;
    public int DaysPerMonth;
    public int AcademicDaysPerMonth;
    public int AcademicMonths_;
    public float LastPeriodMultiplyer;

    /// <summary>Academic (non-break) periods of a year.</summary>
    public int Periods() { return PeriodsPerYear - SummerBreakPeriodsPerYear; }
    /// <summary>
    /// Same value as Periods(); with 12 periods and 3 summer break periods, both give 9.
    /// </summary>
    public int AcademicPeriodsPerYear { get { return Periods(); } }
    public int AcademicPeriodMonths() { return AcademicMonths_; }
  }
}
