namespace JALTETOR
{
    /// <summary>
    /// Which game items an environment attribute visualisation pass takes in.
    /// </summary>
    public enum GameItemSource
    {
        Nothing,
    }
}
