using System.Runtime.CompilerServices;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Gives each world its own campus event hub.
    /// </summary>
    public static class CampusEventsExtensions
    {
        private static readonly ConditionalWeakTable<World, EventAggregator> _aggregators = new ConditionalWeakTable<World, EventAggregator>();

        /// <summary>
        /// The world's campus event hub, made on first use; the same world always gives the same hub.
        /// </summary>
        public static EventAggregator CampusEvents(this World world) => _aggregators.GetValue(world, _ => new EventAggregator());
    }
}
