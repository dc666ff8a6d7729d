using BELLENO.Core.Entities;

namespace JALTETOR;

/// <summary>
/// Tells which kinds of character (EEntityType flags) an entity is.
/// </summary>
public static class EntityTypeExtensions
{
	public static bool Is(this ManagedEntity entity, EEntityType type)
	{
		EEntityType own = (entity is StudentInstance ? EEntityType.Resident : 0) | (entity is StaffInstance ? EEntityType.Staff : 0);
		return (own & type) != 0;
	}
}
