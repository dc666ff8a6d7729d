namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// The level editor that is running, if any.
    /// </summary>
    public static class LevelEditor
    {
        public static LevelEditorInstance Instance { get; set; }
    }
}
