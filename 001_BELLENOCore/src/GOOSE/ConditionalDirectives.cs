namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Helpers that task definitions import with using static; the core defines none of them.
    /// </summary>
    public static class ConditionalDirectives
    {
    }
}
