using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Saved references to entities: an entity is saved as the ID of the managed entity behind it,
/// the index that ManagedEntityDictionary resolves on load. Zero means none.
/// </summary>
public static class EntityIndexTable
{
	public static int FindIndex(Entity entity)
	{
		return ManagedEntityDirectory.TryGetReference(entity, out ManagedEntity managed) ? managed.ID : 0;
	}

	/// <summary>
	/// The managed entity saved under the index; null for zero or an unknown index.
	/// </summary>
	public static ManagedEntity FindManaged(int index)
	{
		return index != 0 && ManagedEntityDirectory.TryGetReference(index, out ManagedEntity managed) ? managed : null;
	}
}
