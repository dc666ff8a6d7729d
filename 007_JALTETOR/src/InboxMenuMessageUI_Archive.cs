/*
 * A message panel that shows the header and body, and an icon loaded asynchronously from the
 * message's IconType. The sprite is set in the load callback, so it appears once loading finishes.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_Archive : InboxMessageUI
	{
		public override void Open(MessageInbox messageIn)
		{
			base.Open(messageIn);
			this._textTitle.SetText(this._message.Header);
			this._textMessage.SetText(this._message.Body);
			this._icon.LoadAssetAsync(this._message.IconType, new AssetLoadedCallback<Sprite>(delegate(Sprite loadedIcon, string assetName)
			{
				this._icon.sprite = loadedIcon;
			}));
		}

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private TMP_Text _textTitle;

		[SerializeField]
		private TMP_Text _textMessage;
	}
}
