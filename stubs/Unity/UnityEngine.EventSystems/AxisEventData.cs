// Stand-in for UnityEngine.EventSystems.AxisEventData, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    /// <summary>The event of a move (navigation) input.</summary>
    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }

        /// <summary>The direction of the move.</summary>
        public Vector2 moveVector { get; set; }
    }
}
