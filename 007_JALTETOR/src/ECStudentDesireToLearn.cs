/*
 * Unmanaged ECS component wrapping a single float desire value.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECStudentDesireToLearn : IComponentData
{
	public float DesireToLearnValue;
}
