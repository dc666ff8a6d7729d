using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// A title with an optional description key, as the inspector shows an activity.
	/// </summary>
	public class TitleNameKey
	{
		public LocalisedString Name;

		/// <summary> The description's key; empty for none. </summary>
		public string Description;

		public string DescriptionString => string.IsNullOrEmpty(Description) ? string.Empty : LocalisationHelper.Find(Description);
	}
}
