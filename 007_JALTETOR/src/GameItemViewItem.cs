using BELLENO.Core.Localisation;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// The data a hub menu list entry shows for an item.
	/// </summary>
	public class GameItemViewItem : ScrollViewItem.IData
	{
		public GameItemDefinition ItemDefinition { get; set; }

		public LocalisedString Name { get; set; }

		public AssetReferenceT<Sprite> Icon { get; set; }

		public float Cost { get; set; }

		public Definitions.Currency Currency { get; set; }
	}
}
