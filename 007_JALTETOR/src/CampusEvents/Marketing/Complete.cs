using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Marketing
{
	/// <summary>
	/// Triggered when a marketing campaign has completed.
	/// </summary>
	public class Complete : IGameEvent
	{
		/// <summary>
		/// The room entity that ran the campaign, sent alongside the campaign itself.
		/// </summary>
		public Entity Room;
		public MarketingCampaign Campaign;
	}
}
