/*
 * Game system that owns the active buffs and a separate list of buffs to remove, configured by a
 * BuffsManagerConfig. It takes a per-frame update and pauses with the game.
 */
using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;
using BELLENO.Core.Utils;
using JALTETOR.BuildEvents.Build.Room;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class BuffsManager :  IGameSystemUpdate, ISystemPauseWithGame
    {
        BuffsManagerConfig _config;
        List<Buff>         _buffs;
        List<Buff>         _buffsToRemove;

        public void OnUpdate()
        {
        }

        public void Destroy()
        {
        }
    }
}
