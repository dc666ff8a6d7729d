// Stand-in for Steamworks.NET's EResult, not the real one: only the members this project calls.
namespace Steamworks
{
	public enum EResult
	{
		k_EResultOK = 1,
	}
}
