/*
 * Patient treatment-room icon that does nothing per update or on restore; it only resizes the icon
 * after the base class sets the sprite.
 */
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;
using JALTETOR;

namespace JALTETOR
{
	public class StatusIconPatientWantsTreatmentRoom : StatusIcon, IStatusIconUpdate
	{
		public new void OnUpdate()
		{
		}

		protected override void OnIconSet(AsyncOperationHandle<Sprite> handle)
		{
			base.OnIconSet(handle);
			// Resizing is skipped while a foreign language is active; otherwise the height is
			// fixed at 25.
			if (!LanguageSwitcherHelper.GetIsForeignLanguage())
			{
				this.ResizeIcon();
			}
		}

		private void ResizeIcon()
		{
			RectTransform iconRect = this._icon.GetComponent<RectTransform>();
			UI_Modifiers iconModifiers = this._icon.GetComponent<UI_Modifiers>();
			if (iconRect != null)
			{
				iconRect.sizeDelta = new Vector2(iconModifiers.preferredWidth, 25f);
			}
		}

		public override void RestoreFromSave()
		{
		}
	}
}
