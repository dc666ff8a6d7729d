namespace JALTETOR
{
    /// <summary>
    /// Options a game mode starts with: the shared session it joins, if any.
    /// </summary>
    public class GameModeOptions
    {
        public int? Play2GetherSession;
    }
}
