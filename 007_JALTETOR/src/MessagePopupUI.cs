using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Scripting;
using TMPro;
using UnityEngine.UI;
using I2.Loc;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.Addressables;

namespace JALTETOR;

/// <summary>
/// Base for every message pop-up. Subclasses override Setup to fill their own widgets and CloseMenu
/// to handle their own sprite loads.
/// </summary>
public class MessagePopupUI : AnimatedMenuBase
{
    [SerializeField]
    protected UIButton _continueButton;

    /// <summary>
    /// The buttons of the message's second and third choices, shown when the message names their
    /// text (button2text, button3text).
    /// </summary>
    [SerializeField]
    protected UIButton[] _choiceButtons;

    /// <summary>
    /// The continue button's own label, shown when a message names no text for its first choice.
    /// </summary>
    private string _continueLabel;

    [SerializeField]
    protected TMP_Text _title;

    [SerializeField]
    protected TMP_Text _text;

    [SerializeField]
    protected Image _iconTitle;

    protected MessagePopup _messagePopup;

    /// <summary>
    /// The animator trigger that plays the pop-up's closing animation.
    /// </summary>
    public const string PARAM_CLOSE = "Close";

    [SerializeField]
    protected Animator _animator;

    /// <summary>
    /// The backdrop shown behind the pop-up.
    /// </summary>
    [SerializeField]
    protected MenuBackgroundUI BackgroundFade;

    /// <summary>
    /// Set once closing has begun, so a second close request is ignored.
    /// </summary>
    protected bool isClosing;

    /// <summary>
    /// Holds the async load for the title icon, one handle per image, so each load can be tracked
    /// apart from the others.
    /// </summary>
    private SpriteAsyncOperationHandle _iconTitleOperationHandle;

    /// <summary>
    /// Always false, so opening a message pop-up leaves the other open menus as they are.
    /// </summary>
    public override bool ShouldCloseOtherMenus
    {
        get
        {
            return default(bool);
        }
    }

    /// <summary>
    /// Virtual so each pop-up type reads the same MessagePopup into its own fields.
    /// </summary>
    public virtual void Setup(MessagePopup message)
    {
        _messagePopup = message;
        isClosing = false;
        MessagePopupDefinition definition = message.Definition;
        if (_title != null)
        {
            _title.text = definition.headerText;
        }
        if (_text != null)
        {
            _text.text = definition.bodyText;
        }
        CleanListeners();
        if (_continueButton != null)
        {
            _continueLabel ??= _continueButton.GetComponentInChildren<TMP_Text>(true)?.text;
            SetButtonText(0, definition.button1text != null && !definition.button1text.IsEmpty ? (string)definition.button1text : _continueLabel);
            // The continue button is the message's first choice.
            _continueButton.OnClick.AddListener(() => Choose(0));
        }
        LocalisedString[] choiceTexts = { definition.button2text, definition.button3text };
        for (int i = 0; _choiceButtons != null && i < _choiceButtons.Length && i < choiceTexts.Length; i++)
        {
            int choice = i + 1;
            bool named = choiceTexts[i] != null && !choiceTexts[i].IsEmpty;
            _choiceButtons[i].gameObject.SetActive(named);
            if (named)
            {
                SetButtonText(choice, choiceTexts[i]);
            }
            _choiceButtons[i].OnClick.AddListener(() => Choose(choice));
        }
    }

    /// <summary>
    /// A button of the pop-up was pressed: the message's response is told the choice and the message closes.
    /// </summary>
    private void Choose(int choice)
    {
        if (_messagePopup == null || isClosing)
        {
            return;
        }
        if (_messagePopup.HasResponse())
        {
            _messagePopup.HandleResponse(choice);
        }
        _messagePopup.ForceHide();
        CloseMenu();
    }

    /// <summary>
    /// Shows the message in this pop-up, under the given canvas when one is given.
    /// </summary>
    public void Show(MessagePopup message, Transform canvasTransform = null)
    {
        if (canvasTransform != null)
        {
            transform.SetParent(canvasTransform, false);
        }
        message.UIInstance = this;
        Setup(message);
        OpenMenu();
    }

    /// <summary>
    /// Sets the label of a button of the pop-up; index 0 is the continue button, 1 and 2 the choice buttons.
    /// </summary>
    public virtual void SetButtonText(int index, string text)
    {
        UIButton button = index == 0 ? _continueButton : _choiceButtons != null && index <= _choiceButtons.Length ? _choiceButtons[index - 1] : null;
        if (button != null)
        {
            TMP_Text label = button.GetComponentInChildren<TMP_Text>(true);
            if (label != null)
            {
                label.text = text;
            }
        }
    }

    protected override void Update()
    {
    }

    public override void OpenMenu()
    {
        isClosing = false;
        base.OpenMenu();
    }

    /// <summary>
    /// The requestFrom argument is optional, so callers may close the pop-up without naming an
    /// element.
    /// </summary>
    public override void CloseMenu([Optional] IHUDElement requestFrom)
    {
        if (isClosing)
        {
            return;
        }
        isClosing = true;
        if (_animator != null)
        {
            _animator.SetTrigger(PARAM_CLOSE);
        }
        base.CloseMenu(requestFrom);
    }

    public override void UpdateInput()
    {
    }

    /// <summary>
    /// Closes the pop-up when the close input is performed.
    /// </summary>
    protected void OnBellenoInputUICloseMenuHandle(UnityEngine.InputSystem.InputAction.CallbackContext context)
    {
        CloseMenu();
    }

    /// <summary>
    /// Removes the listeners added to the pop-up's continue and choice buttons.
    /// </summary>
    protected void CleanListeners()
    {
        if (_continueButton != null)
        {
            _continueButton.OnClick.RemoveAllListeners();
        }
        if (_choiceButtons != null)
        {
            foreach (UIButton button in _choiceButtons)
            {
                button.OnClick.RemoveAllListeners();
            }
        }
    }

    public MessagePopupUI()
    {
    }
}
