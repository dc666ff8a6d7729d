namespace JALTETOR;

/// <summary>
/// The kind of a managed entity.
/// </summary>
public enum EManagedEntityType
{
	Item,
}
