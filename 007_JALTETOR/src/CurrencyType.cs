namespace JALTETOR
{
	/// <summary>
	/// The currency an amount is shown in.
	/// </summary>
	public enum CurrencyType
	{
		Money
	}
}
