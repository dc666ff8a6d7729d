using System.Collections.Generic;

namespace JALTETOR
{
	public partial class InspectorPageJobSatisfaction
	{
		/// <summary>
		/// The bars the page shows, in the order they were added.
		/// </summary>
		private readonly List<UIElementData<TabWidgetBar.BarConfig>> widgets = new List<UIElementData<TabWidgetBar.BarConfig>>();
	}
}
