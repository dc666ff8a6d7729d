namespace JALTETOR
{
	/// <summary>
	/// Texts built from numbers for the UI.
	/// </summary>
	public static class TextHelper
	{
		/// <summary>
		/// A size as "width x length", e.g. "4x5".
		/// </summary>
		public static string GetSizeDescriptor(int width, int length)
		{
			return width + "x" + length;
		}
	}
}
