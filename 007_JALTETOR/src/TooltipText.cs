namespace JALTETOR
{
	/// <summary>
	/// A debug-window cell: the text shown, with the tooltip it carries beside it in brackets.
	/// </summary>
	public class TooltipText
	{
		public TooltipText(object text, object tooltip)
		{
			Text = text?.ToString() ?? string.Empty;
			Tooltip = tooltip?.ToString() ?? string.Empty;
		}

		public string Text { get; }

		public string Tooltip { get; }

		public override string ToString() => string.IsNullOrEmpty(Tooltip) || Tooltip == Text ? Text : $"{Text} [{Tooltip}]";
	}
}
