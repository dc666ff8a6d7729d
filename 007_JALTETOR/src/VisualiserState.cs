namespace JALTETOR
{
	/// <summary>
	/// Which visualiser the player has open, and what it shows.
	/// </summary>
	public class VisualiserState
	{
		public int VisualiserID { get; set; }

		public VisualiserInformation CurrentVisualiserInformation { get; set; } = new VisualiserInformation();

		public class VisualiserInformation
		{
			public string Type;
		}
	}
}
