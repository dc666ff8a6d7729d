using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Marketing
{
	/// <summary>
	/// Triggered when a marketing campaign has ended.
	/// </summary>
	public class End : IGameEvent
	{
		/// <summary>
		/// The room entity for the campaign; End is sent separately from Complete.
		/// </summary>
		public Entity Room;
		public MarketingCampaign Campaign;
	}
}
