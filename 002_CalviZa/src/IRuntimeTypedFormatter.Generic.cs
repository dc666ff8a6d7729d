namespace CalviZa
{
	/// <summary>
	/// A runtime-typed formatter for values stored as TStorage, implemented by TImplementing: the
	/// formatter's own type, which the runtime-typed resolver wraps for each type it formats.
	/// </summary>
	public interface IRuntimeTypedFormatter<TStorage, TImplementing> : IRuntimeTypedFormatter
		where TImplementing : IRuntimeTypedFormatter
	{
	}
}
