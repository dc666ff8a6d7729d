using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Configuration asset of the remix game mode, held by GameAppConfig and shown by the remix menu.
    /// </summary>
    public class GameModeRemixConfig : GameModeConfig
    {
        public int LevelCount;
    }
}
