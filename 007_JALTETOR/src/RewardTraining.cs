/*
 * Unlocks a qualification by adding its definition ID to the metagame's available qualifications,
 * and describes that unlock for the HUD and pause menu. After a new grant, Apply registers a
 * one-shot listener that runs a QualificationProgressionHandler test once the reward notification
 * finishes. OnUnlockedAction clears the selection and hover state, then opens training for this
 * qualification.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class RewardTraining : IRewardUnlockItem, IReward
{
    [SerializeField]
    private bool _displayInHUD;

    [SerializeField]
    private bool _displayNotification;

    public QualificationLiteDefinition Qualification;

    public bool DisplayInHUD => _displayInHUD;

    public AssetReferenceAtlasedSprite Icon => AC6UI.Instance.HangarTabTrainingIcon;

    /// <summary>
    /// Only DisplayText checks Qualification against null; Apply and the GetUnlocked members use it
    /// directly, so it must be set.
    /// </summary>
    public string DisplayText => (!(Qualification == null)) ? Qualification.DisplayName : null;

    public string TypeText => Loc.Instance.Rewards.Controls.QualificationKeyType.Localize();

    public bool DisplayNotification => _displayNotification;

    public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification)
    {
        // A duplicate grant returns false before any notification or listener is set up.
        if (metagame.AvailableQualifications.Contains(Qualification.DefinitionID))
        {
            return false;
        }

        metagame.AvailableQualifications.Add(Qualification.DefinitionID);
        if (showUnlockNotification)
        {
            GameHud.Instance.ShowUnlockNotification(this);
        }
        // val is declared before it is assigned so the delegate can capture itself and remove
        // exactly this listener when it runs, making it fire once; each successful Apply adds its
        // own.
        Action val = null;
        val = delegate
        {
            global::RewardCrate.OnRewardNotificationFinished.RemoveListener(val);
            new QualificationProgressionHandler().Test(canAssign: false);
        };
        global::RewardCrate.OnRewardNotificationFinished.AddListener(val);
        return true;
    }

    public void Unapply(Entity taker, Metagame metagame)
    {
    }

    public string GetUnlockedTitle()
    {
        return Qualification.DisplayName;
    }

    public AssetReferenceAtlasedSprite GetUnlockedIcon()
    {
        return AC6UI.Instance.HangarTabTrainingIcon;
    }

    public string GetUnlockedDescription()
    {
        return Loc.Instance.Rewards.Controls.QualificationKeyType.Localize();
    }

    public string GetUnlockedAction()
    {
        return Loc.Instance.Rewards.Controls.QualificationKeyUnlockPaused.Format(Qualification);
    }

    public void OnUnlockedAction()
    {
        GameHud.Instance.SetUnitObjectSelection(Array.Empty<Entity>());
        GameHud.Instance.HoveredPauseItem = null;
        InGameMenu.Instance.OpenTraining(Qualification);
    }
}
