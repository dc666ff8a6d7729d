/*
 * A MessagePopupUI variant with inspector-set yes and no buttons, an icon, a name label, and a
 * progress bar with its text. It overrides Setup and CloseMenu, so the base class's Show and
 * Choose call these versions.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Scripting;
using TMPro;
using UnityEngine.UI;
using BELLENO.Core.UI;
using BELLENO.Core.Addressables;

namespace JALTETOR;

public class MessageResearchProjectUI : MessagePopupUI
{
    [SerializeField]
    private UIButton _buttonYes;

    [SerializeField]
    private UIButton _buttonNo;

    [SerializeField]
    private Image _icon;

    [SerializeField]
    private TMP_Text _textName;

    [SerializeField]
    private WidgetBar _barProgress;

    [SerializeField]
    private TMP_Text _textProgress;

    /// <summary>
    /// This field is private and has no SerializeField, so Unity does not save it with the object
    /// and it exists only at runtime.
    /// </summary>
    private SpriteAsyncOperationHandle _iconOperationHandle;

    public override void Setup(MessagePopup message)
    {
    }

    public override void CloseMenu([Optional] IHUDElement requestFrom)
    {
    }

    public MessageResearchProjectUI()
    {
    }
}
