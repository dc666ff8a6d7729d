namespace JALTETOR;

/// <summary>
/// The filter data kind that filters entities.
/// </summary>
public struct EntityFilterData
{
}
