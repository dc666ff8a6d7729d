/*
 * Displays one status effect or trait as a row: a name, explanation and effect text chosen by sex,
 * a background colour and text colour, and an icon loaded asynchronously. Both Set overloads
 * return whether the row's layout may have changed, and the caller folds this into its own flag.
 * The icon is reloaded on every call, so both overloads always return true. A sex other than Male
 * or Female, or a severity outside the three handled, throws ArgumentOutOfRangeException. Rebuild
 * only hides the row.
 */
using System;
using UnityEngine;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.Utils;
using UnityEngine.UI;

namespace JALTETOR;

public class TooltipFeelings_Modifier : MonoBehaviour
{
    [SerializeField] private PelteNiaLayoutGroup _layoutGroup;
    [SerializeField] private TMP_Text _name;
    [SerializeField] private TMP_Text _explanation;
    [SerializeField] private TMP_Text _effect;
    [SerializeField] private Image _icon;
    [SerializeField] private Image _backgroundImage;
    [SerializeField] private Color _positiveColor;
    [SerializeField] private Color _neutralColor;
    [SerializeField] private Color _negativeColor;
    [SerializeField] private Color _positiveTextColor;
    [SerializeField] private Color _neutralTextColor;
    [SerializeField] private Color _negativeTextColor;

    private SpriteAsyncOperationHandle _iconAsyncOperation;

    /// <summary>
    /// Returns true only when the text's visibility flips, so a new string at the same visibility
    /// reports no change. A null or empty value hides the text and leaves the old string in place.
    /// </summary>
    private bool SetText(TMP_Text tmpText, string text)
    {
        bool oldActive = tmpText.gameObject.activeSelf;
        bool newActive = !string.IsNullOrEmpty(text);

        tmpText.gameObject.SetActive(newActive);

        if (newActive)
        {
            tmpText.text = text;
        }

        return oldActive != newActive;
    }

    public bool Set(CharacterStatusEffectBaseDefinition definition, ESex sex)
    {
        bool dirty = false;

        var description = sex switch
        {
            ESex.Male => definition.DescriptionMale,
            ESex.Female => definition.DescriptionFemale,
            _ => throw new ArgumentOutOfRangeException(nameof(sex), sex, null)
        };

        var effect = sex switch
        {
            ESex.Male => definition.EffectMale,
            ESex.Female => definition.EffectFemale,
            _ => throw new ArgumentOutOfRangeException(nameof(sex), sex, null)
        };

        // Severity chooses both the background colour and the name colour, from the three colour
        // pairs set in the inspector.
        var color = definition.Severity switch
        {
            Severity.Positive => _positiveColor,
            Severity.Neutral => _neutralColor,
            Severity.Negative => _negativeColor,
            _ => throw new ArgumentOutOfRangeException()
        };

        var textColor = definition.Severity switch
        {
            Severity.Positive => _positiveTextColor,
            Severity.Neutral => _neutralTextColor,
            Severity.Negative => _negativeTextColor,
            _ => throw new ArgumentOutOfRangeException()
        };

        dirty |= SetText(_name, definition.DisplayName);
        dirty |= SetText(_explanation, description);
        dirty |= SetText(_effect, effect);

        if (_backgroundImage.color != color)
        {
            _backgroundImage.color = color;
            dirty = true;
        }

        // The explanation colour is refreshed only together with the name colour, at alpha 200/256
        // = 0.78125. If the name already has the right colour, the explanation keeps whatever
        // colour it had.
        if (_name.color != textColor)
        {
            _name.color = textColor;
            _explanation.color = textColor.WithAlpha(200.0f / 256.0f);
            dirty = true;
        }

        // The previous icon handle is released before a new load into _icon starts. The last
        // handle is released in OnDestroy.
        _iconAsyncOperation.Release();
        _iconAsyncOperation = new SpriteAsyncOperationHandle(definition.TooltipIconReference, _icon);
        dirty |= true; // Image, always assume dirty.

        _layoutGroup.MarkDirty();

        return dirty;
    }

    public bool Set(CharacterTraitDefinition definition, ESex sex)
    {
        bool dirty = false;

        var description = sex switch
        {
            ESex.Male => definition.DescriptionMale,
            ESex.Female => definition.DescriptionFemale,
            _ => throw new ArgumentOutOfRangeException(nameof(sex), sex, null)
        };

        dirty |= SetText(_name, definition.Name);
        dirty |= SetText(_explanation, description);
        dirty |= SetText(_effect, definition.Effects);

        // Traits always use the neutral colours, and these assignments don't feed the returned
        // flag.
        _backgroundImage.color = _neutralColor;
        _name.color = _neutralTextColor;
        _explanation.color = _neutralTextColor.WithAlpha(200.0f / 256.0f);

        _iconAsyncOperation.Release();
        _iconAsyncOperation = new SpriteAsyncOperationHandle(definition.Icon, _icon);
        dirty |= true; // Image, always assume dirty.

        _layoutGroup.MarkDirty();

        return dirty;
    }

    /// <summary>
    /// Called by the parent tooltip on rows left unused in a pass.
    /// </summary>
    public void Rebuild()
    {
        gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        _iconAsyncOperation.Release();
    }
}
