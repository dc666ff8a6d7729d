/*
 * Serializable task definition, typed on EDBTaskHasUnlockedCourse, holding the course to test.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskHasUnlockedCourse : TaskDefinition<EDBTaskHasUnlockedCourse>
{
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

	public CourseLiteDefinition Course;
}
