/*
 * Sizes and places one chart bar from a value and the chart size, hides it when the value is at or
 * below a threshold, and loads its icon through a handle that Destroy releases.
 */
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
	public class WidgetBarChartBar : Widget
	{
		[SerializeField] private RectTransform _barRect;
		[SerializeField] private Image _icon;
		[SerializeField] private CanvasGroup _canvasGroup;
		[SerializeField] private float _threshold;
		[SerializeField] private TMPro.TMP_Text _textAbsoluteValue;

		private SpriteAsyncOperationHandle _iconOperationHandle;


		public void Set(float data, float x, Vector2 size)
		{
			// Each bar is a fifth of the chart width, and its height scales with data; a 500x200
			// chart with data 0.5 gives a 100x100 bar.
			_barRect.sizeDelta = new Vector2(size.x / 5f, size.y * data);
			// The bar is shifted right by a ninth of the chart width, about 55.6 for a 500-wide
			// chart.
			_barRect.anchoredPosition = new Vector2(x + size.x / 9f, 0f);
			_canvasGroup.alpha = data > _threshold ? 1f : 0f;
		}

		public void SetAbsoluteValue(string value)
		{
			if(_textAbsoluteValue != null)
				_textAbsoluteValue.text = value;
		}

		public void SetIcon(AssetReferenceAtlasedSprite icon)
		{
			// A null or invalid reference clears the sprite first; the handle is reset in either
			// case.
			if(icon == null || !icon.RuntimeKeyIsValid())
				_icon.sprite = null;

			_iconOperationHandle.Reset(_icon, icon);
		}

		public override void Destroy()
		{
			base.Destroy();
			_iconOperationHandle.Reset(null, null);
		}
	}
}
