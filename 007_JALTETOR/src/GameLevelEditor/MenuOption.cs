namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// One entry of a level editor option list; Value holds the enum value (layer, tile type or ambience) it stands for.
    /// </summary>
    public class MenuOption
    {
        public byte Value;
    }
}
