/*
 * Declares scriptable bar chart sources for the overview menu. An abstract base holds serialized
 * BarChartData entries and provides a helper that normalises them. Four subclasses, for academic,
 * attribute, interest and satisfaction charts, each override GetData.
 */
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	[System.Serializable]
	public abstract class OverViewMenuBarChartData : ScriptableObjectWithID
	{
		[SerializeField]
		protected List<BarChartData> _data;

		public abstract List<BarChartData> GetData(BarLevel[] barLevels);

		/// <summary>
		/// Normalises against the largest value: for values 2, 4 and 8 the multiplier is 1/8 =
		/// 0.125, so the bars scale to 0.25, 0.5 and 1. If no value is above zero, including for an
		/// empty list, every multiplier is 0. When sort is true, the list is then ordered by Value,
		/// largest first.
		/// </summary>
		protected static void CalculateDataMaxValue(List<BarChartData> data, bool sort)
		{
			float maxValue = 0;

			for (int i = 0; i < data.Count; i++)
			{
				BarChartData chartData = data[i];
				maxValue = Mathf.Max(maxValue, chartData.Value);
			}

			float valueMultiplier = maxValue > 0 ? 1.0f / maxValue : 0f;

			for (int i = 0; i < data.Count; i++)
			{
				BarChartData chartData = data[i];
				chartData.ValueToDisplayMultiplier = valueMultiplier;
			}


			if (sort)
			{
				data.Sort((chartData1, chartData2) => chartData2.Value.CompareTo(chartData1.Value));
			}
		}
	}

	public class OverviewMenuBarChartData_Academic : OverViewMenuBarChartData
	{
		[SerializeField]
		private Color _emptyBarColor;

		public override List<BarChartData> GetData(BarLevel[] barLevels)
		{
			return null;
		}
	}

	public class OverviewMenuBarChartData_Attributes : OverViewMenuBarChartData
	{
		[System.Serializable]
		public class AttributeData
		{
			public EAttribute Attribute;
			public Sprite Icon;
			public AssetReferenceAtlasedSprite IconReference;
			public LocalisedString DisplayName;
		}
		[SerializeField]
		public AttributeData[] _attributes;

		public override List<BarChartData> GetData(BarLevel[] barLevels)
		{
			return null;
		}
	}

	public class OverviewMenuBarChartData_Interests : OverViewMenuBarChartData
	{
		public override List<BarChartData> GetData(BarLevel[] barLevels)
		{
			return null;
		}
	}

	public class OverviewMenuBarChartData_SatisfactionRating : OverViewMenuBarChartData
	{
		private static readonly string[] _ratingNames = { "Daycare", "Primary", "Elementary", "Middle", "High", "Higher" };

		public override List<BarChartData> GetData(BarLevel[] barLevels)
		{
			return null;
		}
	}
}
