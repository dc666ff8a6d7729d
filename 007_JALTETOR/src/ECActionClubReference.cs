using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Ties a club action's entity to the character who runs it.
/// </summary>
public struct ECActionClubReference : IComponentData
{
	public Entity Action;
	public Entity Character;

	public ECActionClubReference(Entity action, Entity character)
	{
		Action = action;
		Character = character;
	}
}
