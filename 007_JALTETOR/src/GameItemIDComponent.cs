using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The ID of the game item an entity belongs to, kept on the item's entity.
/// </summary>
public struct GameItemIDComponent : IComponentData
{
	public int ID;
}
