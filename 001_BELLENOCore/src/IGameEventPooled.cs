namespace BELLENO.Core
{
    /// <summary>
    /// Marks a game event whose object is reused between triggers, so listeners copy what they keep.
    /// </summary>
    public interface IGameEventPooled
    {
    }
}
