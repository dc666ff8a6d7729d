using BELLENO.Core.UI.ScrollView;

namespace JALTETOR;

/// <summary>
/// The divider row that opens a section of the overlay list.
/// </summary>
public class OverlayListDividerData : ScrollViewItem.IData
{
}
