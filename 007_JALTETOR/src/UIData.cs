using JALTETOR.UI;

namespace JALTETOR
{
	/// <summary>
	/// How an entry looks in the UI: its icon.
	/// </summary>
	public class UIData
	{
		public UIConfig.IconRef icon = new UIConfig.IconRef();
	}
}
