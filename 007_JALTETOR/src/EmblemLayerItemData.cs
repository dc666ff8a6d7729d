/*
 * Plain data record handed to scroll view items that describes one emblem layer entry: its ID,
 * addressable sprite references, its layer, and locked, selected and applied flags.
 */
using System;
using BELLENO.Core.UI.ScrollView;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class EmblemLayerItemData : ScrollViewItem.IData
	{
		public int ID;

		public AssetReferenceSprite PrimaryImage;

		public AssetReferenceSprite SecondaryImage;

		public AssetReferenceSprite TertiaryImage;

		public EmblemLayer Layer;

		public bool IsLocked;

		public bool IsSelected;

		public bool IsApplied;

		/// <summary>
		/// Get-only, so only a constructor of this class can set it.
		/// </summary>
		public int Index { get; }

		public bool HasSecondaryImage
		{
			get
			{
				bool result;
				result = default(bool);
				return result;
			}
		}

		public bool HasTertiaryImage
		{
			get
			{
				bool result;
				result = default(bool);
				return result;
			}
		}
	}
}
