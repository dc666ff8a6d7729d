using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Moves a set of overview bars to new counts together, over the given time.
	/// </summary>
	public class OverviewBarAnimator
	{
		readonly List<OverviewBar> _bars = new List<OverviewBar>();
		int[] _counts;
		float _timeToAnimate;

		/// <summary>
		/// Takes the bars and their new counts (by index) and sets each bar to its count.
		/// </summary>
		public void Setup(IList<OverviewBar> bars, int[] counts, float timeToAnimate)
		{
			_bars.Clear();
			_bars.AddRange(bars);
			_counts = counts;
			_timeToAnimate = timeToAnimate;
			for (int i = 0; i < _bars.Count && i < _counts.Length; i++)
			{
				if (_bars[i])
					_bars[i].Setup(_counts[i]);
			}
		}
	}
}
