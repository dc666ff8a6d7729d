/*
 * Abstract timetable error messages: each gives a sort order, a solution text and a requirement
 * text, and the subclass adds progress.
 */
namespace JALTETOR
{
  public abstract class TimetableErrorMessage : TimetableActivityMessage
  {
    public abstract int SortOrder { get; }

    public abstract string SolutionString();

    public abstract string RequirementString();
  }

  public abstract class TimetableErrorWithProgressMessage : TimetableErrorMessage
  {
    public abstract float ProgressPercent { get; }

    public abstract string ProgressMessage { get; }
  }
}
