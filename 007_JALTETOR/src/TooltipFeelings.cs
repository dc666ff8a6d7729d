/*
 * Fills a feelings tooltip with a title and one row per modifier or trait, reusing row instances
 * across calls. Each UpdateFrom call runs StartPrefabCounter, then requests rows in order through
 * GetOrCreateNextModifierComponent, then calls FinishPrefabCounter. The shared _prefabIndex counts
 * the rows used in the current pass. Rows left over from an earlier, longer pass are deactivated.
 * The animator's Changed trigger fires, and the layout is marked dirty, when the row count changes
 * or when any row reports a visible change.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI.LayoutGroup;

namespace JALTETOR;

public class TooltipFeelings : TooltipAnimated
{
    [SerializeField] private PelteNiaLayoutGroup _layout;
    [SerializeField] private TMPro.TMP_Text _title;
    [SerializeField] private GameObject _modifierPrefab;
    [SerializeField] private Transform _modifierRootTransform;

    /// <summary>
    /// Only grows. Rows beyond the current pass are deactivated and kept for reuse rather than
    /// destroyed.
    /// </summary>
    private List<TooltipFeelings_Modifier> _cache;
    private bool _layoutChanged;
    private int _prefabIndex;
    /// <summary>
    /// Row count from the previous pass, compared in HideRemainingPrefabs to detect rows appearing
    /// or disappearing.
    /// </summary>
    private int _previousPrefabCount;

    public void UpdateFrom(
        [In] ref CharacterModifiers modifiers,
        [In] ref ESex sex,
        [In] ref LocalisedString title
    )
    {
        _title.text = title;

        StartPrefabCounter();

        // Each entry holds one definition in Item1 and an optional second one in Item2.
        var mods = MetagameHelpers.CreateModifiersFrom(modifiers);
        foreach (var mod in mods)
        {
            var component = GetOrCreateNextModifierComponent();
            _layoutChanged |= component.Set(mod.Item1, sex);
            // The second item gets a row of its own, so it does not overwrite the first.
            if (mod.Item2 != null)
                _layoutChanged |= GetOrCreateNextModifierComponent().Set(mod.Item2, sex);
        }

        FinishPrefabCounter();
    }

    public void UpdateFrom(
        [In] ref CharacterTraits traits,
        ESex sex,
        [In] ref LocalisedString title
    )
    {
        _title.text = title;

        StartPrefabCounter();

        foreach (CharacterTraitDefinition trait in traits)
        {
            var component = GetOrCreateNextModifierComponent();
            _layoutChanged |= component.Set(trait, sex);
        }

        FinishPrefabCounter();
    }

    private void StartPrefabCounter()
    {
        if (_cache == null)
        {
            _cache = new List<TooltipFeelings_Modifier>();
        }

        _prefabIndex = 0;
    }

    private void FinishPrefabCounter()
    {
        HideRemainingPrefabs();

        // If the title is inactive, the method returns early and _layoutChanged stays set, so the
        // change carries into the next call.
        if (_title.gameObject.activeSelf == false
            || _layoutChanged == false)
        {
            return;
        }

        Animator.SetTrigger(AnimatorParams.Changed);

        _layout.MarkDirty();

        _layoutChanged = false;
    }

    private TooltipFeelings_Modifier GetOrCreateNextModifierComponent()
    {
        // Example: with 3 cached rows and _prefabIndex at 3, this branch is skipped and a fourth
        // row is instantiated under _modifierRootTransform.
        if (_prefabIndex < _cache.Count)
        {
            var modifier = _cache[_prefabIndex];
            modifier.gameObject.SetActive(true);
            ++_prefabIndex;
            return modifier;
        }

        var instance = Instantiate(_modifierPrefab, _modifierRootTransform);
        var component = instance.GetComponent<TooltipFeelings_Modifier>();
        _cache.Add(component);
        ++_prefabIndex;

        return component;
    }

    private void HideRemainingPrefabs()
    {
        for (int i = _prefabIndex; i < _cache.Count; ++i)
        {
            _cache[i].Rebuild();
        }

        // Example: a pass using 2 rows after one that used 4 deactivates rows 2 and 3, and because
        // 2 differs from 4 it fires Changed and marks the layout.
        int currentPrefabCount = _prefabIndex;

        if (currentPrefabCount != _previousPrefabCount)
        {
            Animator.SetTrigger(AnimatorParams.Changed);
            _layout.MarkDirty();
        }

        _previousPrefabCount = currentPrefabCount;
    }
}
