namespace JALTETOR
{
	/// <summary>
	/// Texts of the sortable, filterable hub menu lists.
	/// </summary>
	public static class HubMenuListSortFilterDataHelper
	{
		public static string AreNoCampaignRunningText => I2.Loc.LocalizationManager.GetTranslation("UI/Marketing/NoCampaignRunning") ?? string.Empty;

		/// <summary>
		/// The campaign's name, with its level after it when above 1.
		/// </summary>
		public static string GetLocalisedProjectName(string track, MarketingDefinition campaign, int level)
		{
			string name = campaign.DisplayName != null ? campaign.DisplayName.GetLocalisedString() : track;
			return level > 1 ? $"{name} {level}" : name;
		}

		/// <summary>
		/// Refills data with one entry per campaign, in the service's order.
		/// </summary>
		public static void GetMarketingCampaignData(System.Collections.Generic.List<MarketingCampaignData> data, HubMenuListSortFilter sortFilter, MarketingService marketing, Services.Progression progression, Services.Localisation localisation)
		{
			data.Clear();
			for (int i = 0; i < marketing.Campaigns.Count; i++)
			{
				MarketingDefinition campaign = marketing.Campaigns[i].MarketingCampaignDefinition;
				data.Add(new MarketingCampaignData
				{
					Index = i,
					Campaign = campaign,
					IsSelected = campaign != null && campaign == marketing.SelectedCampaign,
					LocName = campaign != null ? GetLocalisedProjectName(LocalisationStrings.Track.marketing, campaign, campaign.Level) : string.Empty
				});
			}
		}

		public static string GetLocalisedTrackDesc(string track, MarketingDefinition campaign) =>
			campaign.Description != null ? campaign.Description.GetLocalisedString() : track;
	}
}
