using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// What one UI element of a page shows: its data, an icon and a tooltip.
	/// </summary>
	public class UIElementData<T>
	{
		public T Data;

		public Sprite Icon;

		public bool ShowIcon;

		public TooltipConfig Tooltip;
	}
}
