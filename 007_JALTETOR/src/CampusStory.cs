namespace JALTETOR
{
    /// <summary>
    /// The campus's story so far: the kind of campus event running now (None between events).
    /// </summary>
    public static class CampusStory
    {
        public static CampusEventType CurrentCampusEvent { get; set; }
    }
}
