/*
 * Holds the state for bookworm spawning: its config, a countdown to the next spawn, the list of
 * current bookworms and a level prefab pool. It is registered as a per-frame game system that
 * pauses along with the game editor.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Utils;
using JALTETOR.BuildEvents.Cursor;
using JALTETOR.BuildEvents.Build.Room;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class BookwormManager : IGameSystemUpdate, IGameSystem, ISystemPauseWithGameEditor
    {
        BookwormManagerConfig _config;
        float                 _timeUntilNextSpawn;
        List<Bookworm>        _bookworms;

        LevelPrefabPool _levelPrefabPool;

        public void OnUpdate()
        {
        }

        public void Destroy()
        {
        }
    }
}
