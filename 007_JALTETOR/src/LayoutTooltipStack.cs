using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Hands out layout tooltips, reusing those given back.
	/// </summary>
	public class LayoutTooltipStack
	{
		public static LayoutTooltipStack Instance { get; } = new LayoutTooltipStack();

		private readonly Stack<LayoutTooltip> _free = new Stack<LayoutTooltip>();

		public LayoutTooltip Pop() => _free.Count > 0 ? _free.Pop() : new LayoutTooltip();
	}
}
