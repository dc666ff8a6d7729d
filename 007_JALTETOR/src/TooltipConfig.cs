namespace JALTETOR
{
	/// <summary>
	/// What a widget's tooltip shows.
	/// </summary>
	public class TooltipConfig
	{
		/// <summary> The tooltip text, already localised. </summary>
		public string LocalisedContent;
	}
}
