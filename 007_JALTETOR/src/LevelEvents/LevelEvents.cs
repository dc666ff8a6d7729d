/*
 * Level lifecycle bus events, each carrying the LevelConfig of the level that loaded, was restored
 * from a save, or is unloading.
 */
using BELLENO.Core;

namespace JALTETOR.LevelEvents
{
    public class LoadAndRestoredFromSave : IGameEvent
    {
        public LevelConfig LevelConfig;
    }

    public class Loaded : IGameEvent
    {
        public LevelConfig LevelConfig;
    }

    public class Unloading : IGameEvent
    {
        public LevelConfig LevelConfig;
    }
}
