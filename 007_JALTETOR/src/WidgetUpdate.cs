/*
 * Adds an overridable Refresh to Widget; the base version does nothing.
 */
namespace JALTETOR {
	public abstract class WidgetUpdate : Widget
	{
		public virtual void Refresh()
		{
		}
	}
}
