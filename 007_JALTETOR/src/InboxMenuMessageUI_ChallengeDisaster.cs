/*
 * A message panel that shows a challenge disaster's header and body. Open releases and clears any
 * held title icon handle, and Close removes the title sprite after the base close.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_ChallengeDisaster : InboxMessageUI
	{
		public override void Open(MessageInbox messageIn)
		{
			base.Open(messageIn);
			this._textTitle.SetText(this._message.Header);
			this._textDescription.SetText(this._message.Body);
			// The nullable handle is released at most once, because it is set to null right after.
			bool hasValue = this._iconTitleOperationHandle != null;
			if (hasValue)
			{
				this._iconTitleOperationHandle.Value.Release();
				this._iconTitleOperationHandle = null;
			}
		}

		public override void Close()
		{
			base.Close();
			this._iconTitle.sprite = null;
		}

		[SerializeField]
		private Image _iconTitle;

		[SerializeField]
		private TMP_Text _textTitle;

		[SerializeField]
		private TMP_Text _textDescription;

		private SpriteAsyncOperationHandle? _iconTitleOperationHandle;
	}
}
