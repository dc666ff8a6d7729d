using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public partial class OverviewPieChart : MonoBehaviour
	{
		/// <summary>
		/// A full turn in degrees, negative.
		/// </summary>
		private const float MinusThreeSixty = -360f;

		[SerializeField]
		private Image _segmentPrefab;

		[SerializeField]
		private List<Image> _segments;

		[SerializeField]
		private Transform _segmentRoot;

		private float _totalValue;

		/// <summary>
		/// Recomputes every segment's fill from the new total, so call this before SetSegment or
		/// SetSegments. Fills set earlier use whatever total was current then.
		/// </summary>
		public void SetTotal(float total)
		{
			_totalValue = total;
			for (int i = 0; i < _segments.Count; i++)
			{
				_segments[i].fillAmount = GetSegmentEndFillAmount(i, _totalValue);
			}
		}

		/// <summary>
		/// index must be below the current segment count, or the list indexer throws. Call
		/// SetSegments first to create segments.
		/// </summary>
		public void SetSegment(int index, SegmentData data)
		{
			_segments[index].color = data.SegmentColour;
			_segments[index].fillAmount = GetSegmentEndFillAmount(index, _totalValue);
		}

		/// <summary>
		/// The segment pool only grows. If data is shorter than the pool, the extra segments keep
		/// their old colour and fill.
		/// </summary>
		public void SetSegments(List<SegmentData> data)
		{
			if (data.Count > _segments.Count)
			{
				for (int i = _segments.Count; i < data.Count; i++)
				{
					// New segments are parented under _segmentRoot and reused on later calls.
					Image image = Object.Instantiate(_segmentPrefab, _segmentRoot);
					_segments.Add(image);
				}
			}
			for (int j = 0; j < data.Count; j++)
			{
				SegmentData value = data[j];
				_segments[j].color = value.SegmentColour;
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
