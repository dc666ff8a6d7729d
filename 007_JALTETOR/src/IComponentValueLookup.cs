namespace JALTETOR;

/// <summary>
/// A component value an entity's collection holds.
/// </summary>
public interface IComponentValueLookup
{
}
