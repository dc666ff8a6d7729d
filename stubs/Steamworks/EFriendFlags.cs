// Stand-in for Steamworks.NET's EFriendFlags, not the real one: only the members this project calls.
namespace Steamworks
{
	public enum EFriendFlags
	{
		k_EFriendFlagImmediate = 4,
	}
}
