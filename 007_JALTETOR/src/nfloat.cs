namespace JALTETOR
{
	/// <summary>
	/// Conversion of frame times to the whole-unit timestamps the maintenance components keep.
	/// </summary>
	public static class nfloat
	{
		public static uint FromF(float value)
		{
			return (uint)System.MathF.Round(value);
		}
	}
}
