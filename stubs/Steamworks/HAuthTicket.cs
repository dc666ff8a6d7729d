// Stand-in for Steamworks.NET's HAuthTicket, not the real one: only the members this project calls.
namespace Steamworks
{
	/// <summary>Handle of an auth session ticket; Invalid (0) is a handle that was never issued.</summary>
	public struct HAuthTicket
	{
		public static readonly HAuthTicket Invalid = new HAuthTicket(0);

		public uint m_HAuthTicket;

		public HAuthTicket(uint value)
		{
			m_HAuthTicket = value;
		}
	}
}
