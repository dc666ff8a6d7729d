// Stand-in for Steamworks.NET's CallResult<T>, not the real one: only the members this project calls.
namespace Steamworks
{
	/// <summary>Holder of the handler for the answer to one asynchronous Steam call.</summary>
	public sealed class CallResult<T>
	{
	}
}
