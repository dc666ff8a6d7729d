/*
 * One scroll view row for the missing-DLC popup. It has three serialized text fields, public
 * Store, Install and Retry buttons, and a settable ParentButton, and it overrides the
 * NavigationFocus, OnNavigationSet and Refresh hooks of ScrollViewItem.
 */
using TMPro;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
	public class MissingDLCMessagePopupUI_Entry : ScrollViewItem
	{
		[SerializeField] private TMP_Text _text;
		[SerializeField] private TMP_Text _installingText;
		[SerializeField] private TMP_Text _installedText;

		public UIButton StoreButton;
		public UIButton InstallButton;
		public UIButton RetryButton;
		private UINavigationFocus _navigationFocus;
		public UIButton ParentButton { get; set; }

		public override UINavigationFocus NavigationFocus => default;

		public override void OnNavigationSet(ScrollViewItem up, ScrollViewItem down, ScrollViewItem left, ScrollViewItem right) { }

		public override void Refresh(ScrollViewItem.IData dataIn) { }
	}
}
