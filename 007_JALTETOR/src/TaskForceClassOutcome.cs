using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  [Serializable]
  public class TaskForceClassOutcome : TaskDefinition<EDBTaskForceClassOutcome>
  {
    /// <summary>
    /// Designer data: the module whose class result is set to AssessmentScore.
    /// </summary>
    public CourseModuleDefinition Module;
    public float AssessmentScore;
  }
}
