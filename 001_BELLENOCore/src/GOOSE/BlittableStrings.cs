namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Suffixes appended to event names: OptionalStringAll makes a name match every event under it.
    /// </summary>
    public static class BlittableStrings
    {
        public const string OptionalStringAll = "*";
    }
}
