/*
 * Holds data for an invasion challenge: a save-state class of invader counts and four int arrays,
 * and a definition class of inspector-set fields whose CreateChallenge returns null and whose
 * validation does nothing.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class ChallengeInvadersSaveData : ChallengeSaveData
{
    public int NumInvaders;

    public int DestroyedInvaderCount_Invaders;

    public int DestroyedInvaderCount_Evicted;

    public int DestroyedInvaderCount_Escaped;

    public int DestroyedInvaderCount_YetToArrive;

    public int[] Invaders;

    public int[] InvadersEvicted;

    public int[] InvadersEscaped;

    public int[] InvadersYetToArrive;
}
public class Challenge_Invaders : ChallengeDefinition
{
    [Serializable]
    public struct PassRateScore
    {
        public float Percentage;

        public int Score;
    }

    public LocalisedString LocSummary;

    public Sprite IconSummary;

    public AssetReferenceAtlasedSprite IconSummaryReference;

    public int MinCount;

    public int MaxCount;

    public SimpleCurveEvaluator UnivLevelMultiplier;

    public PassRateScore[] PassRatePercentage;

    public LocalisedString DisplayType;

    public string SFXInvasionStart;

    public EStatusIcon StatusIcon;

    public int[] Invaders;

    public int ArrivalMethod;

    public int[] ArrivalMethods;

    public int GraphInvade;

    public int GraphEnd;

    public int InvaderActivity;

    public int Job;

    public int[] OptionalJobs;

    /// <summary>
    /// Returns null for every owner, event flag and id, so no Challenge object comes from this
    /// definition.
    /// </summary>
    public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, int? id = null)
    {
        return null;
    }

    /// <summary>
    /// Empty body: validating the asset runs no checks and writes no log, whatever withRuntimeLog
    /// is.
    /// </summary>
    public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
    {
    }
}
