using UnityEngine;
using UnityEngine.InputSystem;
using ControllerType = BELLENO.Core.PlatformUtils.ControllerType;

namespace BELLENO.Game
{
    /// <summary>
    /// Shows its GameObject only while the current input device is of the controller type it is set
    /// for (an input prompt for gamepads, another for keyboard and mouse), and only while the owner
    /// wants it shown.
    /// </summary>
    public class InputDeviceFilterComponent : MonoBehaviour
    {
        [SerializeField]
        private ControllerType _controllerType = ControllerType.Gamepad;

        private ControllerType _activeControllerType = ControllerType.None;

        private bool _wantsShown = true;

        /// <summary>
        /// The prompt image that the filter shows.
        /// </summary>
        public PlatformActionImage inputPromptImage;

        public void Show() => Show(true);

        public void Show(bool show)
        {
            _wantsShown = show;
            Refresh();
        }

        public void Hide() => Show(false);

        public void SetDeviceActive(ControllerType controllerType)
        {
            _activeControllerType = controllerType;
            Refresh();
        }

        public void HandleDeviceChange(InputDevice device)
        {
            SetDeviceActive(InputDeviceFilterManager.DetermineControllerType(device));
        }

        public void CheckInputMethod()
        {
            InputDeviceFilterManager manager = InputDeviceFilterManager.Instance;
            if (manager != null)
                HandleDeviceChange(manager.CurrentInputDevice);
        }

        private void Refresh()
        {
            gameObject.SetActive(_wantsShown && _activeControllerType == _controllerType);
        }
    }
}
