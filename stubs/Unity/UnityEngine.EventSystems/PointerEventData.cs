// Stand-in for UnityEngine.EventSystems.PointerEventData, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }

        public Vector2 delta { get; set; }

        public Vector2 scrollDelta { get; set; }

        public InputButton button { get; set; }

        public bool dragging { get; set; }
    }
}
