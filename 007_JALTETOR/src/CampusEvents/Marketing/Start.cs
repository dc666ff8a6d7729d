using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Marketing
{
	/// <summary>
	/// Triggered when a marketing campaign has started.
	/// </summary>
	public class Start : IGameEvent
	{
		/// <summary>
		/// The room entity that runs the campaign being started.
		/// </summary>
		public Entity Room;
		public MarketingCampaign Campaign;
	}
}
