/*
 * A MessagePopupUI variant with inspector-set class list and summary labels. Its Setup override
 * replaces the one Show calls, and CloseMenu is inherited from the base.
 */
using UnityEngine;
using UnityEngine.Scripting;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Core.Addressables;

namespace JALTETOR;

public class MessageTutorialClassProgressUI : MessagePopupUI
{
    [SerializeField]
    private TMP_Text _textClassList;

    [SerializeField]
    private TMP_Text _textSummary;

    public override void Setup(MessagePopup message)
    {
    }

    public MessageTutorialClassProgressUI()
    {
    }
}
