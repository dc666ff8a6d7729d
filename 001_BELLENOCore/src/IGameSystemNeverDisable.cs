namespace BELLENO.Core
{
    /// <summary>
    /// Marks a system that keeps running when systems are disabled, for example while hibernating.
    /// </summary>
    public interface IGameSystemNeverDisable
    {
    }
}
