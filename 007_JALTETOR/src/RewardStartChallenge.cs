using BELLENO.Core;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary>
/// Reward with no HUD presence whose Apply always reports success without touching the metagame.
/// </summary>
public class RewardStartChallenge : IReward
{
#pragma warning disable CS0169, CS0649
    /// <summary>
    /// Serialized so the value survives in data; nothing here reads it.
    /// </summary>
    [SerializeField]
    private int _challenge;
#pragma warning restore CS0169, CS0649

    /// <summary> If in the second to last slot in the HUD buff section </summary>
    public bool DisplayInHUD => false;

    /// <summary> Icon to display in the HUD </summary>
    public AssetReferenceAtlasedSprite Icon => null;

    /// <summary> The string to display in the HUD when this reward is awarded </summary>
    public string DisplayText => string.Empty;

    /// <summary> The string to display in the HUD when this reward is awarded </summary>
    public string TypeText => null;

    /// <inheritdoc />
    public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification)
    {
        // Always true, so the caller counts this reward as granted.
        return true;
    }

    /// <inheritdoc />
    public void Unapply(Entity taker, Metagame metagame)
    {
    }
}
