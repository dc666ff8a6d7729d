/*
 * Displays a text label next to an icon loaded through Addressables, with a background image that
 * can be switched off. Both Set overloads write the text and set the background. They then hand
 * the previous icon handle to Addressables.ReleaseInstance and keep the handle from the new load,
 * so the widget holds only its latest icon. Destroy releases that handle before the base teardown.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR {
	public class WidgetTextWithIcon : Widget {

		[SerializeField]
		private TMP_Text _text;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Image _icongBG;
		private SpriteAsyncOperationHandle _iconOperationHandle;

		public void Set(string text, AssetReferenceAtlasedSprite icon, bool showBackground = true) {
			_text.text = text;
			_icongBG.enabled = showBackground;
			Addressables.ReleaseInstance(_iconOperationHandle);
			_iconOperationHandle = icon.LoadAsset<Sprite>(_icon);
		}

		/// <summary>
		/// The text and icon a widget shows.
		/// </summary>
		public class Data {
			public string Text;
			public AssetReferenceAtlasedSprite Icon;
		}

		public Data WidgetData {
			// Assigning WidgetData always shows the background, because the default of the
			// showBackground parameter is used.
			set => Set(value.Text, value.Icon);
		}

		public void SetText(string text) {
			_text.text = text;
		}

		public void Set(string text, AssetReferenceSprite icon, bool showBackground = true) {
			_text.text = text;
			_icongBG.enabled = showBackground;
			Addressables.ReleaseInstance(_iconOperationHandle);
			_iconOperationHandle = icon.LoadAsset(_icon);
		}

		public override void Destroy() {
			Addressables.ReleaseInstance(_iconOperationHandle);
			base.Destroy();
		}

	}
}
