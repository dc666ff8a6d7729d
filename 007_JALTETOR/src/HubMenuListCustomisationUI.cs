/*
 * Holds the inspector-set references for one customisation entry in a hub menu scroll list. These
 * cover a title, cost and cost-per-tile texts with their background images, status icons for tick,
 * favourite (empty and filled), locked and applied-to-all, a tooltip spawner, a preview button,
 * and an icon image with background images. The item overrides the base class's Reset, Refresh and
 * SetFavorite hooks, and exposes an OnPreviewClicked callback that takes an int.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Addressables;

namespace JALTETOR;

public class HubMenuListCustomisationUI : HubMenuScrollViewItemUI
{
	[SerializeField]
	private TMP_Text TitleText;

	[SerializeField]
	private TMP_Text CostText;

	[SerializeField]
	private TMP_Text CostPerTileText;

	[SerializeField]
	private Image ImageCostBackground;

	[SerializeField]
	private Image ImageCostPerTileBackground;

	[SerializeField]
	private GameObject IconTick;

	[SerializeField]
	private GameObject IconFavouriteEmpty;

	[SerializeField]
	private GameObject IconFavouriteFilled;

	[SerializeField]
	private GameObject IconLocked;

	[SerializeField]
	private GameObject IconIsAppliedToAll;

	[SerializeField]
	private TooltipSpawner TooltipSpawner;

	[SerializeField]
	public UIButton ButtonPreview;

	[SerializeField]
	private Image Icon;

	[SerializeField]
	private Image[] IconBG;

	[SerializeField]
	private Image DLCBG;

	/// <summary>
	/// Colours for affordable and unaffordable costs, kept apart from the enabled and disabled text
	/// colours below.
	/// </summary>
	[SerializeField]
	private Color ColorAfforable;

	[SerializeField]
	private Color ColorUnafforable;

	[SerializeField]
	private Color _colorTextEnabled;

	[SerializeField]
	private Color _colorTextDisabled;

	[SerializeField]
	private Material _materialLocked;

	[SerializeField]
	protected Sprite _modItemBackgroundSprite;

	/// <summary>
	/// A public delegate field, so it stays null until a caller assigns it.
	/// </summary>
	public Action<int> OnPreviewClicked;

	private SpriteAsyncOperationHandle _iconOperationHandle;

	/// <summary>
	/// Each cost text has its own FormatCurrencyHelper instance.
	/// </summary>
	private FormatCurrencyHelper _costPerTileTextHelper;

	private FormatCurrencyHelper _costTextHelper;

	public override void Reset()
	{
	}

	public override void Refresh(ScrollViewItem.IData dataIn)
	{
	}

	public bool IsPreviewButtonSelected()
	{
		return false;
	}

	private void RefreshPreviewButtonStatus()
	{
	}

	/// <summary>
	/// isModItem defaults to false, so callers that omit it get the non-mod path;
	/// _modItemBackgroundSprite is the serialized sprite for mod items.
	/// </summary>
	private void SetIcon(UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite sprite, bool disabled, bool isModItem = false)
	{
	}

	private void TooltipDataProvider(Tooltip tooltipIn)
	{
	}

	public override void SetFavorite(bool favorite)
	{
	}
}
