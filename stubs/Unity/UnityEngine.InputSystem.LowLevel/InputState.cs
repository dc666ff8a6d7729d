// Stand-in for UnityEngine.InputSystem.LowLevel.InputState, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.LowLevel
{
    /// <summary>
    /// The way in for input: Change sets a control's value (as a device event would) and the enabled
    /// actions bound to that control raise their callbacks.
    /// </summary>
    public static class InputState
    {
        /// <summary>Counts InputSystem.Update calls; "this frame" means since the last one.</summary>
        public static uint updateCount { get; internal set; }

        public static double currentTime => System.Diagnostics.Stopwatch.GetTimestamp() / (double)System.Diagnostics.Stopwatch.Frequency;

        public static void Change<TValue>(InputControl<TValue> control, TValue value) where TValue : struct
        {
            control.WriteValue(value);
            if (control.device != null)
                control.device.lastUpdateTime = currentTime;
            InputSystem.OnControlChanged(control);
            if (control is Controls.KeyControl && control.device is Keyboard keyboard && keyboard.anyKey.isPressed != keyboard.AnyKeyPressed())
                Change(keyboard.anyKey, keyboard.AnyKeyPressed() ? 1f : 0f);
        }
    }
}
