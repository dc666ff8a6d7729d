/*
 * Serialized view for one score row, split into a player area (background, platform avatar, name,
 * score) and a trophy area (background, icon, name, score), with per-tier colours, sprites and
 * localised names assigned in the Unity inspector. Its public entry point takes one Item that
 * pairs a score with the player's platform info.
 */
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class RemixMenu_Inspector_ScoreItem : MonoBehaviour
{
    /// <summary>
    /// Four background colours cover the none, bronze, silver and gold tiers, while the sprite and
    /// localised-name fields below cover only the three awarded tiers.
    /// </summary>
    [SerializeField]
    private Color _trophyNoneBackgroundColor;

    [SerializeField]
    private Color _trophyBronzeBackgroundColor;

    [SerializeField]
    private Color _trophySilverBackgroundColor;

    [SerializeField]
    private Color _trophyGoldBackgroundColor;

    [SerializeField]
    private GameObject _playerContent;

    [SerializeField]
    private Image _playerBackgroundImage;

    [SerializeField]
    private UIPlatformAvatarImage _playerAvatarImage;

    [SerializeField]
    private TMP_Text _playerName;

    [SerializeField]
    private TMP_Text _playerScore;

    [SerializeField]
    private GameObject _trophyContent;

    [SerializeField]
    private Image _trophyBackgroundImage;

    [SerializeField]
    private Image _trophyImage;

    [SerializeField]
    private TMP_Text _trophyName;

    [SerializeField]
    private TMP_Text _trophyScore;

    [SerializeField]
    private Sprite _trophyBronzeSprite;

    [SerializeField]
    private Sprite _trophySilverSprite;

    [SerializeField]
    private Sprite _trophyGoldSprite;

    [SerializeField]
    private LocalisedString _bronzeTrophyName;

    [SerializeField]
    private LocalisedString _silverTrophyName;

    [SerializeField]
    private LocalisedString _goldTrophyName;

    /// <summary>
    /// Bundles a ChallengeModeScore with the IPlatformPlayerInfo of the player who owns it, so a
    /// caller passes both to Set as one value.
    /// </summary>
    public struct Item
    {
        public ChallengeModeScore Result;

        public IPlatformPlayerInfo PlayerInfo;
    }

    public void Set(Item item)
    {
    }

    private string GetTrophyName(EChallengeTrophy trophy)
    {
        return default;
    }

    private Color GetTrophyBackgroundColor(EChallengeTrophy trophy)
    {
        return default;
    }

    private Sprite GetTrophySprite(EChallengeTrophy trophy)
    {
        return default;
    }
}
