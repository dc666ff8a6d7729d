namespace JALTETOR {
	/// <summary>
	/// A Widget whose shown state is re-read on demand through Refresh.
	/// </summary>
	public abstract class WidgetUpdate : Widget
	{
		public virtual void Refresh()
		{
		}

		/// <summary> Re-reads the shown state; the widgets call this after their data changes. </summary>
		protected void UpdateWidget() => Refresh();
	}
}
