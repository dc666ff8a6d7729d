using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Marks a club action whose score the club score system works out.
/// </summary>
public struct ECActionClubScore : IComponentData
{
	/// <summary>
	/// Where the club action's AI definition is loaded from.
	/// </summary>
	public static string AI_DEFINITION_PATH;

	/// <summary>
	/// The components a club action entity is created with when its club names no logic type.
	/// </summary>
	public static EntityArchetype DEFAULT_LOGIC_ENTITIES_ARCHETYPE => World.DefaultGameObjectInjectionWorld.EntityManager.CreateArchetype(typeof(ECAction), typeof(ECActionClub));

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
