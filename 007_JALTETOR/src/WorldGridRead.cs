namespace JALTETOR
{
    /// <summary> Read access to the world grid that building visuals are laid out on. </summary>
    public class WorldGridRead
    {
    }
}
