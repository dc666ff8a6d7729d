namespace JALTETOR
{
    /// <summary>
    /// The view the cast simulation shows.
    /// </summary>
    public enum CastSimState
    {
        None,
        Inspector,
    }
}
