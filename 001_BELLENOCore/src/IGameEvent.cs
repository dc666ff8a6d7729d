namespace BELLENO.Core
{
    /// <summary>
    /// An event raised through GameEvents; its type is what listeners subscribe to.
    /// </summary>
    public interface IGameEvent
    {
        /// <summary>
        /// Hands this event to every listener of its type.
        /// </summary>
        public void TriggerEvent() => GameEvents.Instance.TriggerEvent(this);
    }
}
