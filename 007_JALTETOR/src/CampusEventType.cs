namespace JALTETOR
{
    /// <summary>
    /// The kind of a campus event, used to group and filter events.
    /// </summary>
    public enum CampusEventType
    {
        None
    }
}
