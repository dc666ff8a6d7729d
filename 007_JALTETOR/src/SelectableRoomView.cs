using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
	public class SelectableRoomView : ScrollViewItem
	{
		public override UINavigationFocus NavigationFocus => null;
	}
}
