/*
 * Serializable description of one relationship level: its localised name, an icon as both a sprite
 * and an addressable reference, a status icon, meetup item IDs and flavour quotes.
 */
#nullable disable
using UnityEngine;
using BELLENO.Core.Localisation;
using UnityEngine.AddressableAssets;
using System;
using UnityEngine.Rendering;
using UnityEngine.Video;
using UnityEngine.UI;
using BELLENO.Core;
using BELLENO.Core.Input;
using UnityEngine.Rendering.Universal;

namespace JALTETOR;

[Serializable]
public class RelationshipLevel
{
    public static readonly ELevelType[] ELevelTypeValues;

    public LocalisedString DisplayName;
    public Sprite Icon;
    public AssetReferenceAtlasedSprite IconReference;
    public ELevelType LevelType;
    public EStatusIcon StatusIcon;
    public int[] MeetupItems;
    public LocalisedString[] FlavourQuotes;

    /// <summary>
    /// Friendship levels run from 0 to 3; romantic levels start at 10, which leaves a gap between
    /// the two ranges.
    /// </summary>
    public enum ELevelType
    {
        Friend,
        GoodFriend,
        BestFriend,
        BFF,
        Companion = 10, // 0x0000000A
        Dating = 11, // 0x0000000B
        Partner = 12, // 0x0000000C
        SoulMate = 13, // 0x0000000D
    }
}
