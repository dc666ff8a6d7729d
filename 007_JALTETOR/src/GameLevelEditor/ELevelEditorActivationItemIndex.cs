namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Which activation item the level editor has selected; NONE when there is none.
    /// </summary>
    public enum ELevelEditorActivationItemIndex
    {
        NONE
    }
}
