using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
    public class TrainingMenu_StaffSelectionRow : ScrollViewItem
    {
        public class Data : ScrollViewItem.IData
        {
        }

        public override UINavigationFocus NavigationFocus => null;
    }
}
