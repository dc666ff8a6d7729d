// Stand-in for Steamworks.NET's GameOverlayActivated_t, not the real one: only the members this project calls.
namespace Steamworks
{
	/// <summary>Sent when the Steam overlay opens (m_bActive 1) or closes (0).</summary>
	public struct GameOverlayActivated_t
	{
		public byte m_bActive;
	}
}
