namespace JALTETOR
{
    /// <summary>
    /// Tracks the active input devices for the app; GameApp updates the current one each frame and
    /// hands the global input maps the callbacks used while the app is out of focus.
    /// </summary>
    public class InputDevicesManager
    {
        /// <summary>
        /// The callbacks the global combat and UI toggle maps get while the app is out of focus.
        /// </summary>
        public sealed class OutOfFocusActions : InputActions.IGlobalCombatActions, InputActions.IGlobalUITogglesActions
        {
        }

        public static readonly OutOfFocusActions inOutOfFocusActions = new OutOfFocusActions();

        public static InputDevicesManager Current { get; private set; }

        public void Update()
        {
        }

        public void ForceCHI(bool enable)
        {
        }

        public void HandleMouseCHI()
        {
        }
    }
}
