namespace CalviZa
{
	/// <summary>
	/// The formatter type that generated formatters compare a storage type against; nothing calls a
	/// member of it.
	/// </summary>
	public class MemberwiseCloningFormatter<T>
	{
	}
}
