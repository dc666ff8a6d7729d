namespace JALTETOR;

/// <summary>
/// A departure by a placed machine (an item students leave through); preferred over walking
/// off when one is free.
/// </summary>
public abstract class MachineDepartureMethod : DepartureMethod
{
}
