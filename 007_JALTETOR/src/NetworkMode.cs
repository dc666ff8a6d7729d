namespace JALTETOR
{
    /// <summary>
    /// The part this game plays in a networked session.
    /// </summary>
    public enum NetworkMode
    {
        PlayerHost
    }
}
