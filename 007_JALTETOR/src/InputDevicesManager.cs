namespace JALTETOR
{
    /// <summary>
    /// Tracks the active input devices for the app; GameApp updates the current one each frame and
    /// hands the global input maps the callbacks used while the app is out of focus.
    /// </summary>
    public class InputDevicesManager
    {
        /// <summary>
        /// The callbacks GameApp hands the global combat and UI toggle maps: the UI toggles' pause key
        /// opens the pause menu.
        /// </summary>
        public sealed class OutOfFocusActions : InputActions.IGlobalCombatActions, InputActions.IGlobalUITogglesActions
        {
            public void OnPause(UnityEngine.InputSystem.InputAction.CallbackContext context)
            {
                if (context.performed)
                    PauseMenuScreen.Open();
            }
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
