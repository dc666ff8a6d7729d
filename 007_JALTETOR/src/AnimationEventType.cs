namespace JALTETOR
{
    /// <summary>
    /// The groups animation events are listed under.
    /// </summary>
    public enum AnimationEventType
    {
        General,
    }
}
