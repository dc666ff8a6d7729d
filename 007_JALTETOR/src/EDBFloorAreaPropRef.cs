namespace JALTETOR;

/// <summary>
/// A floor area property that only refers to another; items created or destroyed on the area leave it alone.
/// </summary>
public class EDBFloorAreaPropRef : EDBFloorAreaPropertyDefinition
{
}
