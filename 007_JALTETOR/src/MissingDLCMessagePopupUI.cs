/*
 * A message popup that also acts as the data provider for a scroll view. It declares the provider
 * members (item count, prefab, per-index data and an item-created hook), and holds a list of
 * MessageMissingDLC.Data records. Serialized fields supply a disclaimer text, the scroll
 * container, a row prefab of type MissingDLCMessagePopupUI_Entry, a ScrollRect, and two buttons,
 * each with its own label text and flag.
 */
using System;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class MissingDLCMessagePopupUI : MessagePopupUI, IScrollViewContentDataProvider
	{
		[SerializeField] private TMP_Text _disclaimerText;
		[SerializeField] private ScrollViewContent _container;
		[SerializeField] private MissingDLCMessagePopupUI_Entry _dlcPrefab;
		[SerializeField] private ScrollRect _scrollRect;
		[SerializeField] private UIButton _button1;
		[SerializeField] private bool _button1RequiresText;
		[SerializeField] private UIButton _button2;
		[SerializeField] private bool _button2RequiresText;
		[SerializeField] private TMP_Text _textButton1;
		[SerializeField] private TMP_Text _textButton2;
		private List<MessageMissingDLC.Data> _data;
		private Action<DLCName> OnPackageInstalledInternal;
		private int _downloadsInProgress;

		/// <summary>
		/// The expression evaluates to default, which is false for bool, so this popup reports that
		/// it does not close on a back press.
		/// </summary>
		protected override bool CloseOnBackPressed => default;

		public override void OpenMenu() { }

		public override void Setup(MessagePopup message) { }

		private void SetButton(int index, UIButton button, TMP_Text textButton, bool requiresTextForVisibility) { }

		protected override void OnDestroy() { }

		private void OnUserLoggedOut() { }

		private void OnPackageInstalled(DLCName dlc) { }

		/// <summary>
		/// This overload of Setup takes the missing-DLC list directly, unlike the override that
		/// takes a MessagePopup.
		/// </summary>
		public void Setup(List<MessageMissingDLC.Data> missingDLCs) { }

		public int GetItemDataCount()
		{
			int num = default;
			return num;
		}

		public ScrollViewItem GetItemPrefab()
		{
			return default;
		}

		public ScrollViewItem.IData GetItemData(int index)
		{
			return default;
		}

		public void OnItemCreated(ScrollViewItem item) { }

		private void OnInstall(ScrollViewItem item) { }

		private void OnOpenStore(ScrollViewItem item) { }

		public override void UpdateInput() { }

		private void ScrollVertical(float direction) { }
	}
}
