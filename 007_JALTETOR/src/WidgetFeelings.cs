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

    public override void Refresh() { }

    public override void Destroy() { }
}
