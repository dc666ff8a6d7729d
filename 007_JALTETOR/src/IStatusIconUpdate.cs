namespace JALTETOR
{
    /// Interface used by GameObjects (or Entities) to update the status icon of a staff or
    /// patient on every game logic frame.
    public interface IStatusIconUpdate
    {
        /// Indicates that the update has begun for a game logic frame.
        void OnUpdate();
    }
}
