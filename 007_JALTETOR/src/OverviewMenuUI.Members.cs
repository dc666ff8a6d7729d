using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
	public partial class OverviewMenuUI
	{
		/// <summary>
		/// The titles of the menu's tabs.
		/// </summary>
		[Serializable]
		private class ViewData
		{
			public LocalisedString Performance = new LocalisedString();
			public LocalisedString Interests = new LocalisedString();
			public LocalisedString PolicyOverview = new LocalisedString();
			public LocalisedString SatisfactionRating = new LocalisedString();
		}

		/// <summary>
		/// The tab titles are created up front, so they are not null before the inspector fills
		/// them.
		/// </summary>
		[SerializeField] private ViewData _ViewData = new ViewData();
	}
}
