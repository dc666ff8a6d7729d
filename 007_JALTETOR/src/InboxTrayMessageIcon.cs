/*
 * Animates one inbox tray icon that groups messages, growing into and shrinking out of its parent
 * layout and popping its count badge when a message joins. Setup must run first: it fills the
 * message list, hooks the button's confirm and cancel events, and zeroes width, scale and alpha so
 * the icon starts hidden. Increment, Decrement and the dismiss handler keep the list, count label
 * and badge in step. The show, hide and pop coroutines run once per frame and store their handles
 * so that a new animation can stop the old one. Confirm hands the whole list to the tray, and
 * cancel dismisses the oldest message.
 */
using TMPro;
using System.Collections;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

public class InboxTrayMessageIcon : MonoBehaviour
{
    /// <summary>
    /// Show and hide phase; TriggerShow ignores calls while Showing or Shown, and each animation
    /// coroutine loops until it reaches Shown or Hidden.
    /// </summary>
    public enum EState
    {
        Hidden,
        Showing,
        Shown,
        Hiding
    }

    [SerializeField]
    private Image _messageTypeIcon;
    [SerializeField]
    private GameObject _messageCountObject;
    [SerializeField]
    private TMP_Text _messageCountLabel;
    /// <summary>
    /// Width in layout units when fully shown; the show and hide coroutines use the current width
    /// divided by this as their progress, so it must be non-zero.
    /// </summary>
    [SerializeField]
    private float _desiredFullLayoutWidth;
    [SerializeField]
    private LayoutElement _layoutElement;
    [SerializeField]
    private Transform _scaleRoot;
    [SerializeField]
    private CanvasGroup _alphaRoot;
    [SerializeField]
    private UIButton _messageButton;
    [SerializeField]
    private TooltipSpawner _tooltipSpawner;
    [SerializeField]
    private float _showTimeSeconds;
    [SerializeField]
    private float _hideTimeSeconds;
    /// <summary>
    /// Length of the count pop in seconds; zero skips the pop loop and goes straight to the reset.
    /// </summary>
    [SerializeField]
    private float _countPopTimeSeconds;
    [SerializeField]
    private AnimationCurve _showHideWidthCurve;
    [SerializeField]
    private AnimationCurve _showHideScaleCurve;
    [SerializeField]
    private AnimationCurve _opacityCurve;
    [SerializeField]
    private AnimationCurve _updateCountCurve;

    private InboxTrayUI _trayUI;
    private EState _state;
    private PelteNiaLayoutGroup _layoutGroup;
    private Coroutine _showHideCoroutine;
    private Coroutine _popCounterCoroutine;
    /// <summary>
    /// Kept newest first by the sort after each add, so index 0 is the latest message and the last
    /// index is the oldest.
    /// </summary>
    private List<MessageInbox> _messages;

    /// <summary>
    /// Zero until Setup has created the list.
    /// </summary>
    public int Count
    {
        get
        {
            if (_messages == null)
                return 0;
            return _messages.Count;
        }
    }
    
    public EState State => _state;

    /// <summary>
    /// Reads the newest message, so it throws if Setup has not run or the list is empty.
    /// </summary>
    public EInboxMessageType MessageType
    {
        get { return _messages[0].MessageType; }
    }

    public void Setup(MessageInbox message, PelteNiaLayoutGroup parentLayoutGroup, InboxTrayUI trayUI)
    {
        // Track this icons layout.
        _layoutGroup = parentLayoutGroup;
        _trayUI = trayUI;

        // Add the message and validate setup.
        _messages = new List<MessageInbox>();
        _messages.Add(message);
        // The comparator returns 1 when m1 is older, which places older messages after newer ones:
        // timestamps 5 and 9 sort as 9, 5.
        _messages.Sort((m1, m2) => m1.TimeStamp < m2.TimeStamp ? 1 : -1);
        // Scale, preferred width and alpha all start at zero so the icon is invisible and takes no
        // space until a show animation grows it.
        _scaleRoot.localScale = Vector3.zero;
        _messageButton.OnConfirmPressed += OnMessageClick;
        // These handlers are removed in Destroy; each Setup call adds them once more.
        _messageButton.OnCancelPressed += OnMessageDismiss;

        // Setup the image.
        _messageTypeIcon.sprite = message.MessageTypeIconLarge;

        // Setup the count.
        _messageCountLabel.text = _messages.Count.ToString();
        // The count badge appears only when the icon groups two or more messages.
        _messageCountObject.gameObject.SetActive(_messages.Count > 1);

        // Setup the size.
        _layoutElement.preferredWidth = 0.0f;

        // Setup our tooltip.
        _tooltipSpawner.SetTooltipTitle(message.Title);
        _tooltipSpawner.SetTooltipDescription(message.Body);
        
        // Setup alpha.
        _alphaRoot.alpha = 0.0f;
    }

   
    public void Destroy()
    {
        _messageButton.OnConfirmPressed -= OnMessageClick;
        _messageButton.OnCancelPressed -= OnMessageDismiss;
        // Resolves to UnityEngine.Object.Destroy on the GameObject, because the parameterless
        // Destroy above takes no argument; the handlers are removed first so the button stops
        // calling into this icon.
        Destroy(this.gameObject);
    }

    public void Increment(MessageInbox message)
    {
        _messages.Add(message);
        _messages.Sort((m1, m2) => m1.TimeStamp < m2.TimeStamp ? 1 : -1);
        _messageCountLabel.text = _messages.Count.ToString();
        _messageCountObject.gameObject.SetActive(_messages.Count > 1);

        // Stop any animation or pop animation.
        TriggerShow();
        // TriggerShow may already have stopped the pop through StopAnimationCoroutine; this call
        // also stops it when no show was restarted, so only one pop runs at a time.
        StopPopCoroutine();
        _popCounterCoroutine = StartCoroutine(InboxTrayMessageIconPopCount());
    }

    public void Decrement(MessageInbox message)
    {
        // No re-sort is needed because removing an item keeps the remaining order.
        _messages.Remove(message);
        _messageCountLabel.text = _messages.Count.ToString();
        _messageCountObject.gameObject.SetActive(_messages.Count > 1);
    }

    public void TriggerShow()
    {
        if (_state == EState.Shown || _state == EState.Showing)
            return;

        // Stop it.
        StopAnimationCoroutine();

        // Start.
        _showHideCoroutine = StartCoroutine(InboxTrayMessageIconShow());
    }

    public void TriggerHide()
    {
        // Stop it.
        StopAnimationCoroutine();

        // Start.
        _showHideCoroutine = StartCoroutine(InboxTrayMessageIconHide());
    }

    /// <summary>
    /// Unlike TriggerShow, this starts without checking the state or stopping a running show or
    /// hide coroutine.
    /// </summary>
    public void ForceShow()
    {
        _showHideCoroutine = StartCoroutine(InboxTrayMessageIconShow());
    }

    public void ForceHide()
    {
        _showHideCoroutine = StartCoroutine(InboxTrayMessageIconHide());
    }

    private void StopAnimationCoroutine()
    {
        // The pop is stopped here only when a show or hide handle exists.
        if (_showHideCoroutine != null)
        {
            StopPopCoroutine();
            StopCoroutine(_showHideCoroutine);
            _showHideCoroutine = null;
        }
    }

    private void StopPopCoroutine()
    {
        if (_popCounterCoroutine != null)
        {
            StopCoroutine(_popCounterCoroutine);
            _popCounterCoroutine = null;
        }
    }

    private void OnMessageClick()
    {
        // The tray receives the whole newest-first list.
        _trayUI.OpenNextMessage(_messages);
    }

    private void OnMessageDismiss()
    {
        // Dismiss the button.
        var lastMessage = _messages[_messages.Count - 1];
        // The last entry is the oldest because of the newest-first sort, so cancel dismisses
        // messages oldest first; the label and badge update before the message's own dismiss runs.
        _messages.Remove(lastMessage);
        _messageCountLabel.text = _messages.Count.ToString();
        _messageCountObject.gameObject.SetActive(_messages.Count > 1);
        lastMessage.Try_Dismiss();
    }

    private IEnumerator InboxTrayMessageIconShow()
    {
        // Show 
        _state = EState.Showing; 
        while (_state != EState.Shown)
        {
            // Progress comes from the current width, not from elapsed time: with a full width of
            // 100 and a current width of 50, t is the width curve at 0.5 and the new width is t
            // times 100, so the curve must lie above its input for the width to grow.
            var t = _showHideWidthCurve.Evaluate(_state == EState.Showing ? _layoutElement.preferredWidth / _desiredFullLayoutWidth : 1.0f - (_layoutElement.preferredWidth / _desiredFullLayoutWidth));
            var s = _showHideScaleCurve.Evaluate(_state == EState.Showing ? _scaleRoot.localScale.x / 1.0f : 1.0f - _scaleRoot.localScale.x / 1.0f);
            var a = _opacityCurve.Evaluate(_state == EState.Showing ? _alphaRoot.alpha/ 1.0f : 1.0f - (_alphaRoot.alpha / 1.0f));

            // Re-scale our width.
            _layoutElement.preferredWidth = t * _desiredFullLayoutWidth;

            // Re-scale our root.
            _scaleRoot.localScale = new Vector3(s, s, s);

            // Handle completion (for rounding errors).
            if (_layoutElement.preferredWidth > (_desiredFullLayoutWidth - 4.0f))
            {
                _layoutElement.preferredWidth = _desiredFullLayoutWidth;
                _scaleRoot.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                _state = EState.Shown;
                // Alpha is still set below on this last pass, and then the loop exits.
                _showHideCoroutine = null;
            }

            // Alpha
            _alphaRoot.alpha = a;

            // Wait for next update.
            yield return null;
        }
    }

    private IEnumerator InboxTrayMessageIconHide()
    {
        // Hide 
        _state = EState.Hiding; 
        while (_state != EState.Hidden)
        {
            // While hiding, the state is never Showing, so each input is one minus the current
            // fraction: a full width of 100 gives input 0 and a new width of (1 - curve(0)) times
            // 100.
            var t = _showHideWidthCurve.Evaluate(_state == EState.Showing ? _layoutElement.preferredWidth / _desiredFullLayoutWidth : 1.0f - (_layoutElement.preferredWidth / _desiredFullLayoutWidth));
            var s = _showHideScaleCurve.Evaluate(_state == EState.Showing ? _scaleRoot.localScale.x / 1.0f : 1.0f - _scaleRoot.localScale.x / 1.0f);
            var a = _opacityCurve.Evaluate(_state == EState.Showing ? _alphaRoot.alpha/ 1.0f : 1.0f - (_alphaRoot.alpha / 1.0f));

            // Re-scale our width.
            _layoutElement.preferredWidth = (1.0f - t) * _desiredFullLayoutWidth;

            // Re-scale our root.
            _scaleRoot.localScale = new Vector3(1.0f - s, 1.0f - s, 1.0f - s);

            // Handle completion (for rounding errors).
            if (_layoutElement.preferredWidth < 4.0f)
            {
                // Once the width is under 4 units, width and scale snap to zero and the state
                // becomes Hidden.
                _layoutElement.preferredWidth = 0.0f;
                _scaleRoot.localScale = new Vector3(0.0f, 0.0f, 0.0f);
                _state = EState.Hidden;
                _showHideCoroutine = null;
            }

            // Alpha
            _alphaRoot.alpha = 1.0f - a;

            // Wait for next update.
            yield return null;
        }
    }

    private IEnumerator InboxTrayMessageIconPopCount()
    {
        // Cache widths.
        var widthPop = _messageCountObject.GetComponent<LayoutElement>().preferredWidth * 2.5f;
        // The pop peaks at 2.5 times the badge's layout width and rect height; a 20-unit-wide
        // badge peaks at 50 if the curve reaches 1.
        var heightPop = _messageCountObject.GetComponent<RectTransform>().rect.height * 2.5f;

        // Loop.
        var elapsedTime = 0.0f;
        while (elapsedTime < _countPopTimeSeconds)
        {
            var t = _updateCountCurve.Evaluate(elapsedTime / _countPopTimeSeconds);
            _messageCountLabel.rectTransform.localScale = new Vector3(t, t, t);
            _messageCountLabel.GetComponent<LayoutElement>().preferredWidth = t * widthPop;
            _messageCountLabel.GetComponent<LayoutElement>().preferredHeight = t * heightPop;
            // The yield comes before the frame time is added, so the first frame samples the curve
            // at 0.
            yield return null;
            elapsedTime += Time.deltaTime;
        }

        // Finish it off.
        _messageCountLabel.rectTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // A value of -1 clears the preferred size so the layout group sizes the label itself
        // again.
        _messageCountLabel.GetComponent<LayoutElement>().preferredWidth = -1.0f;
        _messageCountLabel.GetComponent<LayoutElement>().preferredHeight = -1.0f;
        _popCounterCoroutine = null;
    }
}
