/*
 * Unmanaged ECS component holding two floats: a rating and its influence.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECUniversityRating : IComponentData
{
	public float Rating;

	public float Influence;
}
