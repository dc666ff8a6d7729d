namespace BELLENO.Core
{
    /// <summary>
    /// A game system still run the old way, which the DOTS worlds' migration system must skip.
    /// </summary>
    public interface ILegacySystem
    {
    }
}
