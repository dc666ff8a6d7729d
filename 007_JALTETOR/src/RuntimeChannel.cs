namespace JALTETOR
{
    /// <summary>
    /// Which runtime nodes a trigger-anim search reaches.
    /// </summary>
    public enum RuntimeChannel
    {
        Character,
    }
}
