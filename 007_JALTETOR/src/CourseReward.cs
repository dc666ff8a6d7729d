using BELLENO.Core.Localisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// One reward a course or campaign gives: its icon, text and amount.
	/// </summary>
	public class CourseReward
	{
		public AssetReferenceAtlasedSprite Icon;
		public LocalisedString DisplayText;
		public int Amount;
	}
}
