using BELLENO.Core.Entities;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR;

/// <summary>
/// One character row of the overlay list: the character, its entity and its row number.
/// </summary>
public class OverlayListItemData : ScrollViewItem.IData
{
    public CharacterDefinition CharacterData;
    public int Row;
    public ManagedEntity Entity;

    int ScrollViewItem.IData.Index => Row;
}
