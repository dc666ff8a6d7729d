namespace JALTETOR
{
	public partial class CursorModeDragExtend
	{
		/// <summary>
		/// The body is empty, so calling it has no effect.
		/// </summary>
		private void ProcessCursorRaycast()
		{
		}
	}
}
