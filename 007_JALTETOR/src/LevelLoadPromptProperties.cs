namespace JALTETOR
{
    /// <summary>
    /// Data of the dialog that asks before a level loads.
    /// </summary>
    public class LevelLoadPromptProperties
    {
        public LevelConfig levelConfig;
    }
}
