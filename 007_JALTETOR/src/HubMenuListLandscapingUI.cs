/*
 * A hub menu list row for a landscaping brush, holding its brush data and a currency format
 * helper; the Refresh, tooltip and favourite overrides do nothing.
 */
using BELLENO.Core;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR;

public class HubMenuListLandscapingUI : HubMenuListItemUI
{
	private LandscapingMenu.LandscapeBrushData _landscapingData;

	private FormatCurrencyHelper _costTextHelper;

	/// <summary>
	/// Leaves the row unchanged whatever data is passed in.
	/// </summary>
	public override void Refresh(ScrollViewItem.IData dataIn)
	{
	}

	protected override void TooltipDataProvider(Tooltip tooltipIn)
	{
	}

	public override void SetFavorite(bool favorite)
	{
	}
}
