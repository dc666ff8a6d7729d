/*
 * Research-complete popup built on ResearchBaseUI, with serialized roots, texts and icons for
 * cash, kudosh, item, buff and unlock rewards. It also holds a MessageCompleteResearch field and
 * two sprite load handles for the item and buff icons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using I2.Loc;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.Logging;

namespace JALTETOR
{
	public class ResearchCompleteUI : ResearchBaseUI
	{
		[SerializeField]
		private Transform _rootCashKudoshItem;
		[SerializeField]
		private Transform _rootBuff;
		[SerializeField]
		private Transform _rootCash;
		[SerializeField]
		private Transform _rootKudosh;
		[SerializeField]
		private Transform _rootUnlock;
		[SerializeField]
		private TMP_Text _textCash;
		[SerializeField]
		private TMP_Text _textKudosh;
		[SerializeField]
		private TMP_Text _textItem;
		[SerializeField]
		private TMP_Text _textBuff;
		[SerializeField]
		private Image _iconItem;
		[SerializeField]
		private Image _iconBuff;
		private MessageCompleteResearch _message;
		/// <summary>
		/// One handle per icon, so the item and buff sprites are tracked separately.
		/// </summary>
		private SpriteAsyncOperationHandle _iconItemOperationHandle;
		private SpriteAsyncOperationHandle _iconBuffOperationHandle;

		protected override MessageAdvisorUnlock GetMessage()
		{
			return null;
		}

		protected override void ClearMessage()
		{
		}

		public void Open(MessageCompleteResearch completeMessage)
		{
		}

		public void OnDestroy()
		{
		}

		public ResearchCompleteUI()
		{
		}
	}
}
