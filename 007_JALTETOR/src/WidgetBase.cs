using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An inspector panel made from a prefab: it holds its child widgets under named child objects
    /// and shows the room it was set up with.
    /// </summary>
    public class WidgetBase : MonoBehaviour
    {
        public InspectorContext Context { get; private set; }

        public RoomInstance Room { get; private set; }

        public void Initialise(InspectorContext context, RoomInstance room)
        {
            Context = context;
            Room = room;
        }

        /// <summary>
        /// Finds the child widget of type T on the child object named id; false when the panel has none.
        /// </summary>
        public bool TryGetById<T>(string id, out T widget) where T : Component
        {
            Transform child = transform.Find(id);
            widget = child != null ? child.GetComponent<T>() : null;
            return widget != null;
        }

        /// <summary> Shows the panel. </summary>
        public void Open()
        {
            gameObject.SetActive(true);
        }
    }
}
