/*
 * Authoring definition for a force-class-outcome task carrying a course module and an assessment
 * score; its validation step performs no checks.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  [Serializable]
  public class TaskForceClassOutcome : TaskDefinition<EDBTaskForceClassOutcome>
  {
      protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

    public CourseModuleDefinition Module;
    public float AssessmentScore;
  }
}
