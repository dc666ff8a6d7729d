/*
 * Displays a haunted room definition using an icon, a title text and a description text.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetHauntedRoom : Widget
{
    [SerializeField]
    private UnityEngine.UI.Image _icon;

    [SerializeField]
    private TMPro.TMP_Text _textTitle;

    [SerializeField]
    private TMPro.TMP_Text _textDesc;

    public void Set(HauntedRoomDefinition haunted) { }

    public override void Destroy() { }
}
