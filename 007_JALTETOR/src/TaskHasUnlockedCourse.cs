using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

/// <summary>
/// Authoring side; its component type is EDBTaskHasUnlockedCourse.
/// </summary>
[Serializable]
public class TaskHasUnlockedCourse : TaskDefinition<EDBTaskHasUnlockedCourse>
{
	public CourseLiteDefinition Course;
}
