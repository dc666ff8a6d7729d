namespace JALTETOR;

/// <summary>
/// A departure made when no machine is free (walking off, say); made again on demand, so never
/// saved.
/// </summary>
public abstract class FallbackDepartureMethod : DepartureMethod
{
}
