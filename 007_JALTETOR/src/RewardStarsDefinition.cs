/*
 * Grants a star rank through Metagame.UnlockStars and carries the letter header, body text and
 * photo for that award. Apply checks only low grants against the rank already unlocked, then
 * unlocks and can show the HUD unlock notification; Unapply does nothing.
 */
using BELLENO.Core;
using Localisation = BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class RewardStarsDefinition : IReward
{
    [SerializeField]
    private bool _displayInHUD;

    [SerializeField]
    private LevelStarRank _starReward;

    [SerializeField]
    private Localisation.LocalisedString _starLetterBodyText;

    [SerializeField]
    private Localisation.LocalisedString _starLetterHeaderText;

    [SerializeField]
    private Sprite _starLetterStarAwardPhoto;

    public bool DisplayInHUD => _displayInHUD;

    public LevelStarRank StarReward => _starReward;

    public Localisation.LocalisedString StarLetterBodyText => _starLetterBodyText;

    public Localisation.LocalisedString StarLetterHearderText => _starLetterHeaderText;

    public Sprite StarLetterStarAwardPhoto => _starLetterStarAwardPhoto;

    public AssetReferenceAtlasedSprite Icon => null;

    public string DisplayText => I2.Loc.ScriptLocalization.Get("Rewards/Controls/LevelStatsKey");

    /// <summary> The string to display in the HUD when this reward is awarded </summary>
    public string TypeText => I2.Loc.ScriptLocalization.Get("Rewards/Controls/LevelStatsKeyType");

    /// <inheritdoc />
    public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification)
    {
        // The <= compares underlying enum values, so this covers OneStar and anything numbered
        // below it; such a grant is refused when TwoStars or ThreeStars is already unlocked. A
        // TwoStars grant skips this check and always reaches UnlockStars.
        if (_starReward <= LevelStarRank.OneStar)
        {
            LevelStarRank unlockedStarRank = metagame.UnlockedStarRank;
            if (unlockedStarRank == LevelStarRank.TwoStars)
            {
                return false;
            }

            if (unlockedStarRank == LevelStarRank.ThreeStars)
            {
                return false;
            }
        }

        metagame.UnlockStars(_starReward);
        if (showUnlockNotification)
        {
            GameHud.Instance.ShowUnlockNotification(this);
        }
        // True means the grant went through; false comes only from the two rank checks above.
        return true;
    }

    /// <inheritdoc />
    public void Unapply(Entity taker, Metagame metagame)
    {
    }
}
