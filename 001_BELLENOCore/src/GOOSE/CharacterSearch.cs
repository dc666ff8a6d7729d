namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Which character a character node search finds.
    /// </summary>
    public enum CharacterSearch
    {
        Self = 0,
    }
}
