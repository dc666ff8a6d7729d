/*
 * A scroll-view row for the hub menu, built from text, image and icon references wired in the
 * Unity inspector. The base HubMenuScrollViewItemUI drives it through Refresh, which takes a
 * ScrollViewItem.IData, and through SetFavorite. Its own private state pairs a sprite loading
 * handle with a currency formatting helper for the cost label.
 */
using MessagePack;
using static BELLENO.Core.DLC;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static BELLENO.Core.Platform;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class HubMenuListStaffCustomisationUI : HubMenuScrollViewItemUI
	{
		[SerializeField]
		private TMP_Text TitleText;

		[SerializeField]
		private TMP_Text CostText;

		[SerializeField]
		private Image ImageCostBackground;

		[SerializeField]
		private GameObject IconKudosh;

		[SerializeField]
		private GameObject IconLocked;

		[SerializeField]
		private GameObject IconTick;

		[SerializeField]
		private GameObject IconFavouriteEmpty;

		[SerializeField]
		private GameObject IconFavouriteFilled;

		[SerializeField]
		private TooltipSpawner TooltipSpawner;

		[SerializeField]
		private Image Icon;

		/// <summary>
		/// An array, so that any number of background images can be assigned in the inspector.
		/// </summary>
		[SerializeField]
		private Image[] IconBG;

		[SerializeField]
		private Color _colorTextEnabled;

		[SerializeField]
		private Color _colorTextDisabled;

		[SerializeField]
		private Material _materialLocked;

		private SpriteAsyncOperationHandle _iconOperationHandle;

		private FormatCurrencyHelper _costTextHelper;

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
		}

		private void SetIcon(AssetReferenceAtlasedSprite sprite, bool disabled)
		{
		}

		private void TooltipDataProvider(Tooltip tooltipIn)
		{
		}

		public override void SetFavorite(bool favorite)
		{
		}

		/// <summary>
		/// Unity calls OnDestroy when this component or its GameObject is destroyed.
		/// </summary>
		private void OnDestroy()
		{
		}
	}
}
