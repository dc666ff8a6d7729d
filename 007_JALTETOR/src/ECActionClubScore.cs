using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Marks a club action whose score the club score system works out.
/// </summary>
public struct ECActionClubScore : IComponentData
{
	/// <summary>
	/// Adds the components every club action carries beside ECAction and ECActionClub, so they can
	/// be set afterwards.
	/// </summary>
	public static void CreateClubActionRelatedComponents(EntityManager entityManager, Entity actionEntity)
	{
		entityManager.AddComponent<ECActionClubScore>(actionEntity);
		entityManager.AddComponent<ECActionClubNoCheckpoint>(actionEntity);
		entityManager.AddComponent<ECActionClubReference>(actionEntity);
	}
}
