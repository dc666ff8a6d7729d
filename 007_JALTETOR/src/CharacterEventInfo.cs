namespace JALTETOR
{
    /// <summary>
    /// Tags the character events (level-up, failure, departure...) when a handler subscribes to
    /// them on the campus event aggregator.
    /// </summary>
    public struct CharacterEventInfo
    {
    }
}
