namespace JALTETOR
{
	public partial class OverviewPieChart
	{
		/// <summary>
		/// Sets one segment per value, in order, and the total they make.
		/// </summary>
		public void Setup(params int[] values)
		{
			_totalValue = 0f;
			for (int i = 0; i < values.Length; i++)
			{
				SetSegmentValue(i, values[i]);
				_totalValue += values[i];
			}
		}
	}
}
