// Stand-in for UnityEngine.InputSystem.Pointer, not the real one: only the members this project calls.
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    /// <summary>A pointing device: its position and its movement since the last update.</summary>
    public class Pointer : InputDevice
    {
        public Pointer()
        {
            position = Add(new Vector2Control("position"));
            delta = Add(new Vector2Control("delta"));
            press = Add(new ButtonControl("press"));
        }

        public static Pointer current { get; private set; }

        public Vector2Control position { get; }

        public Vector2Control delta { get; }

        public ButtonControl press { get; }

        public override void MakeCurrent() => current = this;
    }
}
