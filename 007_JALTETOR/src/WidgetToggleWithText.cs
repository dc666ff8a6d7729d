/*
 * Shows a label beside a Unity UI Toggle, and Set writes both the text and the toggle state.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR {
	public class WidgetToggleWithText : Widget {

		[SerializeField]
		private Toggle _toggle;
		[SerializeField]
		private TMP_Text _textText;

		public void Set(string text, bool isOn) {
			_textText.text = text;
			_toggle.isOn = isOn;
		}
		public override void Destroy() {
			base.Destroy();
		}
	}
}
