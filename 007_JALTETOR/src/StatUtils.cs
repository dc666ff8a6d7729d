namespace JALTETOR
{
	/// <summary>
	/// Texts of the campus statistics shown in menus.
	/// </summary>
	public static class StatUtils
	{
		public static string GetTuitionFee(int tuitionFee)
		{
			return tuitionFee.ToStringMoney();
		}
	}
}
