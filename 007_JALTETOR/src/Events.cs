using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The game's reusable events: fill one in and raise it.
    /// </summary>
    public static class Events
    {
        public static SellEvent Sell { get; } = new SellEvent();

        /// <summary>
        /// Sent when an item is sold or destroyed, with the item that held it.
        /// </summary>
        public class SellEvent : IGameEvent
        {
            public bool m_bDestroyed;
            public bool m_bSold;
            public GameItemInstance m_entityItem;
            public GameItemInstance m_entityContainerItem;

            public void Raise() => EventBus.Publish(this);
        }
    }
}
