/*
 * Lays out a fixed set of chart bars across one rect. Set takes one value per bar and passes each
 * bar its height fraction, its x offset and the chart size. SetIcon and SetAbsoluteValue forward
 * to a single bar and ignore indexes out of range.
 */
using BELLENO.Core.Addressables;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;


namespace JALTETOR
{
	public class WidgetBarChart : Widget
	{
		[SerializeField] private RectTransform _barRect;
		[SerializeField] private WidgetBarChartBar[] _bars;

		public void Set(float[] data)
		{
			// An array of any other length is rejected with a warning, and the bars keep their old
			// state.
			if(data.Length != _bars.Length)
			{
				Log.Warning($"Set() Data length is not matching to Widget Bar Chart length!");
				return;
			}

			for(int i = 0; i < _bars.Length; ++i)
			{
				// The width is split evenly among the bars; for a 500-wide rect with 5 bars, bar 2
				// starts at x = 200.
				var x = i * _barRect.sizeDelta.x / _bars.Length;
				_bars[i].Set(data[i], x, _barRect.sizeDelta);
			}
		}

		public void SetIcon(int barIndex, AssetReferenceAtlasedSprite icon)
		{
			if(barIndex < 0 || barIndex >= _bars.Length)
				return;
			_bars[barIndex].SetIcon(icon);
		}

		/// <summary> Shows the number a bar stands for beside it. </summary>
		public void SetAbsoluteValue(int barIndex, string value)
		{
			if(barIndex < 0 || barIndex >= _bars.Length)
				return;
			_bars[barIndex].SetAbsoluteValue(value);
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
