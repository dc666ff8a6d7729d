/*
 * Holds one scroll-list row's campaign and status flags; the menu sorts rows by these flags, and
 * the row item picks its icons and colours from them.
 */
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
	public class MarketingCampaignData : ScrollViewItem.IData
	{
		public int Index { get; set; }

		public MarketingDefinition Campaign;

		public bool IsSelected;

		public bool IsActive;

		public bool IsRunning;

		public bool IsValid;

		public int CourseReputationRequired;

		public string LocName;

		public string LocProgress;

		public string LocProgressReport;
	}
}
