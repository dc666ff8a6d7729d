namespace JALTETOR
{
    /// <summary> The UI event system's state beyond Unity's: whether its focus changes are locked. </summary>
    public static class EventSystemExtended
    {
        public static bool IsLocked { get; private set; }
    }
}
