/*
 * Unlocks a set of rooms as one reward. Apply turns each room's level name into a RoomName,
 * appends all of them to the metagame's available rooms and can show the HUD unlock notification.
 * The other members supply the name, icon and paused-game action text for that unlock, and
 * OnUnlockedAction opens the first room listed. Unapply leaves granted rooms in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class RewardRoomDefinition : IRewardUnlockItem, IReward
{
    [SerializeField]
    private bool _displayInHUD;

    [SerializeField]
    private bool _displayNotification;

    [SerializeField]
    private UnlockableName _isUnlockedUnlockableName;

    [SerializeField]
    private List<RoomLiteDefinition> _rooms;

    public bool DisplayInHUD => _displayInHUD;

    public List<RoomLiteDefinition> Rooms => _rooms;

    public AssetReferenceAtlasedSprite Icon => AC6UI.Instance.RoomOutlineIcon;

    /// <summary>
    /// Two or more rooms show the plural key text; exactly one shows that room's name, and an empty
    /// list fails at _rooms[0].
    /// </summary>
    public string DisplayText => (!(_rooms.Count <= 1)) ? Loc.Instance.Rewards.Controls.JunkyardKeys.Localize() : _rooms[0].DisplayName;

    public string TypeText => Loc.Instance.Rewards.Controls.JunkyardKey.Localize();

    public bool DisplayNotification => _displayNotification;

    public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification)
    {
        // All or nothing: if any room is already available, nothing is added and false is
        // returned, so with rooms A and B where A is owned, B stays locked.
        if (_rooms.Any((RoomLiteDefinition def) => metagame.AvailableRooms.Contains(new RoomName(def.LevelName))))
        {
            return false;
        }
        metagame.AvailableRooms.AddRange(_rooms.Select((RoomLiteDefinition def) => new RoomName(def.LevelName)));
        if (showUnlockNotification)
        {
            GameHud.Instance.ShowUnlockNotification(this);
        }
        return true;
    }

    public void Unapply(Entity taker, Metagame metagame)
    {
    }

    public string GetUnlockedTitle()
    {
        return Rooms[0].DisplayName;
    }

    public AssetReferenceAtlasedSprite GetUnlockedIcon()
    {
        return AC6UI.Instance.RoomOutlineIcon;
    }

    public string GetUnlockedDescription()
    {
        return Loc.Instance.Rewards.Controls.JunkyardKey.Localize();
    }

    public string GetUnlockedAction()
    {
        // Same split as DisplayText, but the single-room case formats FirstOrDefault, which gives
        // null rather than failing on an empty list.
        return _rooms.Count > 1 ? Loc.Instance.Rewards.Controls.JunkyardKeysUnlockPaused.Localize() : Loc.Instance.Rewards.Controls.JunkyardKeyUnlockPaused.Format(_rooms.FirstOrDefault());
    }

    public void OnUnlockedAction()
    {
        GameHud.Instance.SetUnitObjectSelection(Array.Empty<Entity>());
        GameHud.Instance.HoveredPauseItem = null;
        InGameMenu.Instance.LoadRoom(_rooms.FirstOrDefault());
    }
}
