/*
 * Draws one inbox row in the scroll view from an InboxMessageItemData and records itself as that
 * data's Item, so InboxMenu can rebind it later. Read and unread versions share the same icon and
 * header, and IsSeen picks which root is visible.
 */
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageItem : ScrollViewItem
	{
		public override UINavigationFocus NavigationFocus
		{
			get
			{
				// Returns null, so the row offers no navigation focus of its own.
				return null;
			}
		}

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
			InboxMessageItemData inboxMessageItemData = dataIn as InboxMessageItemData;
			inboxMessageItemData.Item = this;
			this._imageIcon.sprite = inboxMessageItemData.IconSprite;
			this._imageUnreadIcon.sprite = inboxMessageItemData.IconSprite;
			// Both titles are optional; ForceMeshUpdate rebuilds the text mesh right away.
			if (this._textReadTitle)
			{
				this._textReadTitle.SetText(inboxMessageItemData.Header);
				this._textReadTitle.ForceMeshUpdate(false, false);
			}
			if (this._textUnreadTitle)
			{
				this._textUnreadTitle.SetText(inboxMessageItemData.Header);
				this._textUnreadTitle.ForceMeshUpdate(false, false);
			}
			this._rootRead.gameObject.SetActive(inboxMessageItemData.IsSeen);
			this._rootUnread.gameObject.SetActive(!inboxMessageItemData.IsSeen);
		}

		public UIButton Button;

		[SerializeField]
		private Image _imageBG;

		[SerializeField]
		private Image _imageIcon;

		[SerializeField]
		private Image _imageUnreadBG;

		[SerializeField]
		private Image _imageUnreadIcon;

		[SerializeField]
		private Transform _rootRead;

		[SerializeField]
		private Transform _rootUnread;

		[SerializeField]
		private TMP_Text _textReadTitle;

		[SerializeField]
		private TMP_Text _textUnreadTitle;
	}
}
