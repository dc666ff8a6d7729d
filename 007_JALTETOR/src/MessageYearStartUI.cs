/*
 * Year-start message popup: setup blanks the details text, and closing runs once, unhooking HUD
 * close input, reverting the background fade and firing the close animation.
 */
using UnityEngine;
using TMPro;
using BELLENO.Core.UI;

namespace JALTETOR
{
	public class MessageYearStartUI : MessagePopupUI
	{
		[SerializeField]
		private UIButton _buttonCourses;
		[SerializeField]
		private UIButton _buttonStart;
		[SerializeField]
		private TMP_Text _textDetails;

		public override void Setup(MessagePopup message)
		{
			base.Setup(message);
			_textDetails.text = "";
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			if (isClosing)
			{
				return;
			}
			// Set before teardown, so any later call returns at the guard above.
			isClosing = true;
			BELLENOInput.sActionHandles.HUD.close.performed -= OnBellenoInputUICloseMenuHandle;
			base.BackgroundFade.RevertBackground();
			_animator.SetTrigger(MessagePopupUI.PARAM_CLOSE);
			base.CleanListeners();
		}
	}
}
