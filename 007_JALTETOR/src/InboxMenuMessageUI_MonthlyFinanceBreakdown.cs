/*
 * Declares an inbox message view for a monthly finance breakdown. Its inspector-assigned fields
 * cover text for the date, profit, tuition fees, rent, wages, treatment and the bonus lines, plus
 * a profit image, profit and loss arrows, a treatment panel and two colours. Open, its only
 * method, has an empty body, so this class sets none of these fields.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_MonthlyFinanceBreakdown : InboxMessageUI
	{
		[SerializeField]
		private TMP_Text _textDate;

		[SerializeField]
		private TMP_Text _textProfit;

		[SerializeField]
		private TMP_Text _textTuitionFees;

		[SerializeField]
		private TMP_Text _textRent;

		[SerializeField]
		private TMP_Text _textBonus;

		[SerializeField]
		private TMP_Text _textWages;

		[SerializeField]
		private TMP_Text _textTreatment;

		[SerializeField]
		private TMP_Text _textBungleBonus;

		[SerializeField]
		private TMP_Text _textCheesyBonus;

		[SerializeField]
		private TMP_Text _textSocialBonus;

		[SerializeField]
		private Image _imageProfit;

		[SerializeField]
		private GameObject _patientTreatmentPanel;

		[SerializeField]
		private GameObject _profitArrow;

		[SerializeField]
		private GameObject _lossArrow;

		[SerializeField]
		private UnityEngine.Color _profitColour;

		[SerializeField]
		private UnityEngine.Color _lossColour;

		public override void Open(MessageInbox messageIn)
		{
		}
	}
}
