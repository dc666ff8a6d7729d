using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using TMPro;
using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// Base tooltip with up to two text fields; an empty string hides a field rather than showing blank
/// space.
/// </summary>
public class Tooltip : MonoBehaviour
{
    [SerializeField] private TMP_Text _text;
    [SerializeField] private TMP_Text _text2;
    [SerializeField] private bool _raycastTarget;
    [SerializeField] private PelteNiaLayoutGroup _layoutGroup;

    public virtual string Text { get => GetText(_text); set => SetText(_text, value); }
    public virtual string Text2 { get => GetText(_text2); set => SetText(_text2, value); }

    private string GetText(TMP_Text textUI)
    {
        return textUI.text;
    }

    private void SetText(TMP_Text textUI, string value)
    {
        // Null or empty hides the text object, and the old text is left in place.
        bool active = !string.IsNullOrEmpty(value);
        textUI.gameObject.SetActive(active);

        if (active)
        {
            textUI.text = value;
            textUI.raycastTarget = _raycastTarget;
        }

        // Hiding or showing a field changes the tooltip's size, so the layout is reflowed on every
        // set.
        if (_layoutGroup != null)
        {
            _layoutGroup.MarkDirty();
        }
    }

    /// <summary> Raised when a spawner has shown and filled this tooltip. </summary>
    public event System.Action<Tooltip> Event_OnTooltipSpawn;

    /// <summary> The spawner that showed this tooltip. </summary>
    public TooltipSpawner ThisSpawner { get; set; }

    public void SetText(string value) => Text = value;

    /// <summary> Raises <see cref="Event_OnTooltipSpawn"/> on this (prefab) tooltip for a tooltip spawned from it. </summary>
    public void NotifySpawned(Tooltip spawned) => Event_OnTooltipSpawn?.Invoke(spawned);

    public virtual void Close()
    {
    }

    public virtual RectTransform GetRectTransform()
    {
        return transform as RectTransform;
    }

    public virtual void AdjustPosition(Vector3 delta)
    {
    }

    public TMP_Text MainText;
    public TMP_Text AltText;
    public UnityEngine.UI.Image Icon;
    public TMP_Text Timer;

    /// <summary> Fills the text each time the tooltip is shown. </summary>
    public System.Func<string> TooltipTextSetter { get; set; }

    public bool IsEnabled { get; private set; } = true;

    public void SetEnabled(bool enabled) => IsEnabled = enabled;

    private System.Action<GameObject> _onHover;

    /// <summary> Called with the tooltip's object when it is hovered. </summary>
    public void AddOnHoverListener(System.Action<GameObject> listener) => _onHover += listener;

    public void NotifyHover() => _onHover?.Invoke(gameObject);

    public bool ArrowOnLeft { get; private set; }

    public void SetArrowLeft() => ArrowOnLeft = true;

    public void SetArrowRight() => ArrowOnLeft = false;
}
