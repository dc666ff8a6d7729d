using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The game mode of playing a level.
    /// </summary>
    public class LevelGameModeConfig : GameModeConfig
    {
    }
}
