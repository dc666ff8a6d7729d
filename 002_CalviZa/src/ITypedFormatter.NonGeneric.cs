namespace CalviZa
{
	/// <summary>
	/// Any formatter of a static type, whatever its type argument.
	/// </summary>
	public interface ITypedFormatter
	{
	}
}
