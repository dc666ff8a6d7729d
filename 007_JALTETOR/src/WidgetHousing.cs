/*
 * Shows one house entry as an icon, a title text and a name text, with a button. Set also receives
 * an Action, and the widget keeps it as its selection callback.
 */
using UnityEngine;

namespace JALTETOR;

public class WidgetHousing : Widget
{
    [SerializeField]
    private UnityEngine.UI.Image _icon;

    [SerializeField]
    private TMPro.TMP_Text _textTitle;

    [SerializeField]
    private TMPro.TMP_Text _textName;

    [SerializeField]
    private BELLENO.Core.UI.UIButton _button;

    private System.Action _onSelect;

    public BELLENO.Core.UI.UINavigationFocus Button { get; }

    public void Set(
        UnityEngine.Sprite icon,
        string houseTitle,
        string houseName,
        System.Action onSelect
    ) { }

    private void OnClick() { }

    public override void Destroy() { }
}
