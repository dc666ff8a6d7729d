namespace JALTETOR;

/// <summary>
/// A data scope an item can switch to at run time, such as one of its upgrades.
/// </summary>
public interface DynamicEDBScope
{
}
