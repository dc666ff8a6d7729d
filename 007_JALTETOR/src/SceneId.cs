namespace JALTETOR
{
    /// <summary>
    /// The scenes the game runs in.
    /// </summary>
    public enum SceneId
    {
        None,
        SceneMenuGame,
    }
}
