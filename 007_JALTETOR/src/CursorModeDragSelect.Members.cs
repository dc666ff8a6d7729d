namespace JALTETOR
{
	public partial class CursorModeDragSelect
	{
		/// <summary>
		/// Each instance creates its own controller when it is constructed.
		/// </summary>
		private ContextUIController _contextUIController = new ContextUIController();

		private void UpdateDragAreaVisualsTransform()
		{
		}
	}
}
