using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The marketing campaigns on offer and running, and the one selected.
	/// </summary>
	public class MarketingService
	{
		public event Action<MarketingDefinition> OnOwnedCampaignsUpdated;

		public List<MarketingCampaign> Campaigns = new List<MarketingCampaign>();

		public List<MarketingCampaign> CampaignInstances = new List<MarketingCampaign>();

		public MarketingDefinition SelectedCampaign { get; private set; }

		public bool RepeatMarketingCanpaignBatch { get; set; }

		public bool HasViewedCourses { get; private set; }

		public void ViewedCourses() => HasViewedCourses = true;

		/// <summary>
		/// An entry with no campaign behind it is the list's default entry.
		/// </summary>
		public bool CampaignIsDefault(int index) => index < 0 || index >= Campaigns.Count || Campaigns[index].MarketingCampaignDefinition == null;

		public void SelectCampaign(MarketingDefinition campaign) => SelectedCampaign = campaign;

		/// <summary>
		/// Starts the campaign instance of that id and tells the listeners.
		/// </summary>
		public void StartCampaign(int id)
		{
			MarketingCampaign campaign = CampaignInstances.Find(x => x.Id == id);
			if (campaign == null)
				return;
			campaign.CurrentProgressPercentage = campaign.MinProgressPercentage;
			OnOwnedCampaignsUpdated?.Invoke(campaign.MarketingCampaignDefinition);
		}
	}
}
