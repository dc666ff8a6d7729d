using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A bar on an inspector tab: a value out of a maximum, filled in a colour.
	/// </summary>
	public class TabWidgetBar : MonoBehaviour
	{
		public struct BarConfig
		{
			public float value;

			public float max;

			public Color fillColor;
		}
	}
}
