namespace JALTETOR
{
    /// <summary>
    /// The tag an actor carries while it takes part in an activity.
    /// </summary>
    public static class Instance_Standard
    {
        public const string Identifier = "Instance.Standard";
    }
}
