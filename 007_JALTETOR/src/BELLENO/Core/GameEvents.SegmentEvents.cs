using JALTETOR.GameLevelEditor.LevelEditorEvents;

namespace BELLENO.Core
{
    public partial class GameEvents
    {
        /// <summary>
        /// The segment events, raised on this bus.
        /// </summary>
        public SegmentEventGroup SegmentEvents => new SegmentEventGroup(this);

        /// <summary>
        /// Every read of SegmentEvents builds a new group with new event objects, so keep no state
        /// in them.
        /// </summary>
        public class SegmentEventGroup
        {
            public SegmentEventGroup(GameEvents gameEvents)
            {
                SegmentGameplayRestart = new SegmentGameplayRestartEvent(gameEvents);
            }

            public SegmentGameplayRestartEvent SegmentGameplayRestart { get; }
        }

        /// <summary>
        /// Raises a SegmentGameplayRestart on the bus.
        /// </summary>
        public class SegmentGameplayRestartEvent
        {
            private readonly GameEvents _gameEvents;

            public SegmentGameplayRestartEvent(GameEvents gameEvents)
            {
                _gameEvents = gameEvents;
            }

            public void Call(bool preserveItemPositions, bool reloadScenario)
            {
                // Both flags are set on every call and travel as fields of the event.
                _gameEvents.TriggerEvent(new SegmentGameplayRestart { PreserveItemPositions = preserveItemPositions, ReloadScenario = reloadScenario });
            }
        }
    }
}
