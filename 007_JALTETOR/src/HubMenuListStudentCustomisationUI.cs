/*
 * A lighter hub menu scroll-view row with the same title, cost, lock and tick references, but no
 * favourite icons, tooltip or sprite handle. It overrides Refresh and SetFavorite from
 * HubMenuScrollViewItemUI.
 */
using MessagePack;
using static BELLENO.Core.DLC;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class HubMenuListStudentCustomisationUI : HubMenuScrollViewItemUI
	{
		[SerializeField]
		private TMP_Text TitleText;

		[SerializeField]
		private TMP_Text CostText;

		[SerializeField]
		private GameObject IconKudosh;

		[SerializeField]
		private GameObject IconLocked;

		[SerializeField]
		private GameObject IconTick;

		[SerializeField]
		private Image ImageCostBackground;

		[SerializeField]
		private Image Icon;

		private FormatCurrencyHelper _costTextHelper;

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
		}

		public override void SetFavorite(bool favorite)
		{
		}
	}
}
