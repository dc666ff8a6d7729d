namespace JALTETOR;

/// <summary>
/// A value that may be missing.
/// </summary>
public struct Optional<T>
{
    public bool IsSome;

    public T Value;

    public Optional(T value)
    {
        IsSome = true;
        Value = value;
    }
}
