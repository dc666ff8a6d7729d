/*
 * A MessagePopupUI variant with inspector-set name, room image, room count, prestige level and
 * bar, cost label, and yes and no buttons. It overrides Setup and CloseMenu, so Show and Choose in
 * the base class call these versions.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Scripting;
using TMPro;
using UnityEngine.UI;
using I2.Loc;
using BELLENO.Core.UI;
using BELLENO.Core.Addressables;

namespace JALTETOR;

public class MessageSellBuildingUI : MessagePopupUI
{
    [SerializeField]
    private TMP_Text _textName;

    [SerializeField]
    private Image _imageRoom;

    [SerializeField]
    private TMP_Text _textRoomCount;

    [SerializeField]
    private TMP_Text _textPrestigeLevel;

    [SerializeField]
    private Image _imagePrestigeBar;

    [SerializeField]
    private TMP_Text _textCost;

    [SerializeField]
    private UIButton _buttonYes;

    [SerializeField]
    private UIButton _buttonNo;

    /// <summary>
    /// Unity does not serialize these handles. The base class keeps its own private title-icon
    /// handle, which this subclass cannot reach, so these are separate fields.
    /// </summary>
    private SpriteAsyncOperationHandle _iconTitleRoomOperationHandle;

    private SpriteAsyncOperationHandle _imageRoomOperationHandle;

    public override void Setup(MessagePopup message)
    {
    }

    public override void CloseMenu([Optional] IHUDElement requestFrom)
    {
    }

    public MessageSellBuildingUI()
    {
    }
}
