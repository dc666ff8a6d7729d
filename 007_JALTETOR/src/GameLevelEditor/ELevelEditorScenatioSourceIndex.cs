namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Which source the level editor takes its scenario from.
    /// </summary>
    public enum ELevelEditorScenatioSourceIndex
    {
    }
}
