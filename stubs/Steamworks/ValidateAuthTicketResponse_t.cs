// Stand-in for Steamworks.NET's ValidateAuthTicketResponse_t, not the real one: only the members this project calls.
namespace Steamworks
{
	/// <summary>Sent when Steam has checked an auth ticket.</summary>
	public struct ValidateAuthTicketResponse_t
	{
		public EAuthSessionResponse m_eAuthSessionResponse;
	}
}
