/*
 * Rebuilds the radio menu each time it opens. It clears the old DJ toggles, fills the
 * advert-frequency dropdown with a localized label for every RadioAdvertFreq value, and creates
 * one toggle per DJ in the radio. The dropdown and toggle listeners write straight back into the
 * radio instance that was read when the menu opened.
 */
using System;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {
public class RadioUI : AnimatedMenuBase
{
    [SerializeField] private Transform _rootDJList;
    [SerializeField] private GameObject _prefabDJToggle;
    [SerializeField] private TMPro.TMP_Dropdown _advertFrequency;

    public override void OpenMenu()
    {
        // Unity's Destroy only takes effect after the current frame, so childCount stays fixed and
        // the loop reaches every old toggle.
        for (var i = 0; i < this._rootDJList.childCount; i++)
            Destroy(this._rootDJList.GetChild(i).gameObject);

        base.OpenMenu();

        // The radio is the game's radio system, the one last created.
        var radio = Radio.BOOTSTRAP;

        var index = 0;
        this._advertFrequency.ClearOptions();
        // Options are added in Enum.GetValues order, so dropdown index i is the i-th enum value.
        // The listener casts the index straight back to the enum, which only matches when the
        // values run 0, 1, 2 and so on.
        foreach (RadioAdvertFreq freq in Enum.GetValues(typeof(RadioAdvertFreq)))
        {
            var localized = this.GetLocalizedText($"RadioAdvertFrequency.{freq.ToString()}");
            var data = new TMPro.TMP_Dropdown.OptionData()
            {
                text = localized
            };
            this._advertFrequency.options.Add(data);

            // With no current DJ the lifted comparison is false, so no option is preselected.
            if (freq == radio.CurrentDJ?.FrequencyOfAdverts)
                this._advertFrequency.SetValueWithoutNotify(index);
            index++;
        }

        this._advertFrequency.onValueChanged.AddListener((frequency) =>
        {
            if (radio.CurrentDJ != null)
                radio.CurrentDJ.FrequencyOfAdverts = (RadioAdvertFreq)frequency;
            // The advert counter is reset on every change, even when no DJ is set.
            radio.AdvertCounter = 0;
        });

        var levelPrefabPool = BELLENO.Core.Singleton.Get<LevelManager>().GetPrefabPool(true);
        foreach (var DJ in radio.DJs)
        {
            var toggle = Instantiate(this._prefabDJToggle, this._rootDJList);
            toggle.SetActive(true);
            var t = toggle.GetComponent<RadioDJToggle>();

            // A CustomVoice DJ shows a prefab widget, looked up in the level's pool by its
            // localization key. If the lookup fails, or the DJ has no custom voice, the raw key is
            // shown as text.
            if (DJ.CustomVoice == true)
            {
                if (levelPrefabPool.TryGetPrefab(DJ.LocalizationKey, out var prefab) == true)
                {
                    var widget = prefab.Instantiate(toggle.transform, Level.DependencyResolver);
                    t.SetWidget(widget);
                }
                else
                {
                    t.SetText(DJ.LocalizationKey);
                }
            }
            else t.SetText(DJ.LocalizationKey);
            
            // The state is set without notify so that opening the menu does not reassign
            // CurrentDJ. DJs are matched by name, and switching a toggle off clears the current
            // DJ.
            t.Toggle.SetIsOnWithoutNotify(radio.CurrentDJ?.name == DJ.name);
            t.Toggle.onValueChanged.AddListener((enable) =>
            {
                if (enable) radio.CurrentDJ = DJ;
                else radio.CurrentDJ = null;
            });
        }
    }

    private GameObject GetDJToggle(int index, LevelPrefabPool prefabPool)
    {
        return null;
    }

    /// <summary>
    /// The text of a localisation term in the current language.
    /// </summary>
    private string GetLocalizedText(string term)
    {
        return BELLENO.Core.Localisation.LocalisationManager.instance.GetLocalisedString(term);
    }

    public override void CloseMenu(IHUDElement requestFrom = null)
    {
        if (base.IsClosed) return;

        base.CloseMenu(requestFrom);
    }
}
}
