namespace JALTETOR;

/// <summary>
/// An optional value kept in a component.
/// </summary>
public struct SyncedOptional<T>
{
    public Optional<T> ValueOpt;
}
