/*
 * Draws a pie chart as stacked UI Images whose fillAmount is each segment's running total divided
 * by the chart total, so segment i fills up to the end of segment i. Values live in _segmentValues
 * by index, and fills are recomputed whenever a value or the total changes. SetTotal refreshes
 * every segment, while SetSegment and SetSegments refresh only the segments they set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public partial class OverviewPieChart : MonoBehaviour
	{
		private const float MinusThreeSixty = -360f;

		[SerializeField]
		private Image _segmentPrefab;

		[SerializeField]
		private List<Image> _segments;

		[SerializeField]
		private Transform _segmentRoot;

		private float _totalValue;

		private readonly List<float> _segmentValues = new List<float>();

		private void SetSegmentValue(int index, float value)
		{
			// Pads with zeros so any index can be written; unset lower slots then add nothing to
			// later sums.
			while (_segmentValues.Count <= index)
			{
				_segmentValues.Add(0f);
			}
			_segmentValues[index] = value;
		}

		/// <summary>
		/// Segments are stacked: a segment fills up to the sum of its own value and those before it,
		/// as a fraction of the total (0 when the total is 0).
		/// </summary>
		private float GetSegmentEndFillAmount(int index, float total)
		{
			if (total <= 0f)
			{
				return 0f;
			}
			float sum = 0f;
			// Example: values 2, 3, 5 with total 10 give fills 0.2, 0.5 and 1.0 for indices 0, 1
			// and 2.
			for (int i = 0; i <= index && i < _segmentValues.Count; i++)
			{
				sum += _segmentValues[i];
			}
			// If the running sum exceeds the total, the fill is capped at 1.
			return Mathf.Clamp01(sum / total);
		}

		public void SetTotal(float total)
		{
			_totalValue = total;
			for (int i = 0; i < _segments.Count; i++)
			{
				_segments[i].fillAmount = GetSegmentEndFillAmount(i, _totalValue);
			}
		}

		public void SetSegment(int index, SegmentData data)
		{
			_segments[index].color = data.SegmentColour;
			SetSegmentValue(index, data.SegmentValue);
			// Only this segment's fill is updated, though later segments' fills also depend on
			// this value.
			_segments[index].fillAmount = GetSegmentEndFillAmount(index, _totalValue);
		}

		public void SetSegments(List<SegmentData> data)
		{
			// Images are added from the prefab under _segmentRoot but never removed, so segments
			// past data.Count keep their earlier colour and fill.
			if (data.Count > _segments.Count)
			{
				for (int i = _segments.Count; i < data.Count; i++)
				{
					Image image = Object.Instantiate(_segmentPrefab, _segmentRoot);
					_segments.Add(image);
				}
			}
			for (int j = 0; j < data.Count; j++)
			{
				SegmentData value = data[j];
				_segments[j].color = value.SegmentColour;
				SetSegmentValue(j, value.SegmentValue);
				_segments[j].fillAmount = GetSegmentEndFillAmount(j, _totalValue);
			}
		}

		public struct SegmentData
		{
			public Color SegmentColour;

			public float SegmentValue;
		}
	}
}
