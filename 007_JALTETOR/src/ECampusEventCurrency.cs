namespace JALTETOR;

/// <summary>
/// The currency a campus event pays in.
/// </summary>
public enum ECampusEventCurrency
{
	EventCoin
}
