namespace JALTETOR
{
    /// <summary>
    /// Converts level save data written in the second format (named by FormerlySerialisedAs on LevelSaveData).
    /// </summary>
    public class LevelSaveDataConverter_v2
    {
    }
}
