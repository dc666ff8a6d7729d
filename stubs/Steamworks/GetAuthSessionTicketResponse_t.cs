// Stand-in for Steamworks.NET's GetAuthSessionTicketResponse_t, not the real one: only the members this project calls.
namespace Steamworks
{
	/// <summary>Sent when an auth session ticket has been issued, or failed to be.</summary>
	public struct GetAuthSessionTicketResponse_t
	{
		public EResult m_eResult;
	}
}
