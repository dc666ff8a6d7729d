// Stand-in for Steamworks.NET's EncryptedAppTicketResponse_t, not the real one: only the members this project calls.
namespace Steamworks
{
	/// <summary>Answer to a request for an encrypted app ticket.</summary>
	public struct EncryptedAppTicketResponse_t
	{
	}
}
