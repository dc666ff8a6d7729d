using BELLENO.Core.Localisation;

namespace JALTETOR
{
	public partial class RewardCampusEvent
	{
		/// <summary>
		/// The fallback texts of a campus event unlock.
		/// </summary>
		private static class Localisation
		{
			public static readonly LocalisedString NEW_CAMPUS_EVENT = new LocalisedString("NEW_CAMPUS_EVENT");
			public static readonly LocalisedString TABLET_SUITE_FUNCTIONS_CAMPUS_CALENDAR = new LocalisedString("TABLET_SUITE_FUNCTIONS_CAMPUS_CALENDAR");
		}
	}
}
