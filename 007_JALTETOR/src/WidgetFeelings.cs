using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Text panel whose tooltip is built from either character modifiers or traits, with sex as input.
/// </summary>
public class WidgetFeelings : WidgetUpdate
{
    [SerializeField]
    private TMPro.TMP_Text _textText;

    [SerializeField]
    private TooltipSpawner _tooltipSpawner;

    /// <summary>
    /// Callback handed over through Get, taking this panel as its argument.
    /// </summary>
    private System.Action<WidgetFeelings> _func;

    public void SetWithModifiers(
        string text,
        CharacterModifiers modifiers,
        ESex sex
    ) { }

    public void SetWithTraits(
        string text,
        CharacterTraits traits,
        ESex sex
    ) { }

    public void Get(System.Action<WidgetFeelings> func) { }

    /// <summary> The line on the panel's left that joins it to the panel above. </summary>
    public UnityEngine.UI.Image leftIndicatorLine;

    [SerializeField]
    private UnityEngine.UI.Image _icon;

    /// <summary> Shows a reason from the student's record as the panel's text. </summary>
    public void Initialise(StudentInstance student, string reason, bool animate)
    {
        if (_textText != null)
            _textText.text = reason;
    }

    /// <summary> Shows an icon with its description. </summary>
    public void Initialise(Sprite icon, BELLENO.Core.Localisation.LocalisedString description, bool animate)
    {
        if (_icon != null)
            _icon.sprite = icon;
        if (_textText != null)
            _textText.text = description?.ToString();
    }

    public override void Refresh() { }

    public override void Destroy() { }
}
