namespace JALTETOR
{
    /// <summary>
    /// A definition that the player unlocks with kudosh.
    /// </summary>
    public interface IKudoshUnlockable
    {
    }
}
