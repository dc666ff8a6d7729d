// Stand-in for UnityEngine.InputSystem.Controls.ButtonControl, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Controls
{
    /// <summary>
    /// A button: pressed when its value reaches pressPoint. Remembers the frame it last went down
    /// and up, so wasPressedThisFrame holds until the next InputSystem.Update.
    /// </summary>
    public class ButtonControl : AxisControl
    {
        private long _pressedInUpdate = -1;
        private long _releasedInUpdate = -1;

        public ButtonControl(string name) : base(name) { }

        public float pressPoint { get; set; } = 0.5f;

        public bool isPressed => IsValueConsideredPressed(value);

        public bool wasPressedThisFrame => _pressedInUpdate == LowLevel.InputState.updateCount;

        public bool wasReleasedThisFrame => _releasedInUpdate == LowLevel.InputState.updateCount;

        public bool IsValueConsideredPressed(float value) => value >= pressPoint;

        internal override void WriteValue(float newValue)
        {
            bool was = isPressed;
            base.WriteValue(newValue);
            if (!was && isPressed)
                _pressedInUpdate = LowLevel.InputState.updateCount;
            else if (was && !isPressed)
                _releasedInUpdate = LowLevel.InputState.updateCount;
        }
    }
}
