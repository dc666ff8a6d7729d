// Stand-in for Steamworks.NET's EAuthSessionResponse, not the real one: only the members this project calls.
namespace Steamworks
{
	public enum EAuthSessionResponse
	{
		k_EAuthSessionResponseOK = 0,
	}
}
