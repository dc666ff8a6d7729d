// Stand-in for UnityEngine.InputSystem.PlayerInput, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem
{
    /// <summary>A player's component that holds the action asset it plays with.</summary>
    public class PlayerInput : MonoBehaviour
    {
        public InputActionAsset actions { get; set; }

        public string defaultActionMap { get; set; }

        public InputActionMap currentActionMap { get; set; }

        /// <summary>Enables the current action map (the default one when none is current).</summary>
        public void ActivateInput()
        {
            if (currentActionMap == null && actions != null && !string.IsNullOrEmpty(defaultActionMap))
                currentActionMap = actions.FindActionMap(defaultActionMap);
            currentActionMap?.Enable();
        }

        public void DeactivateInput() => currentActionMap?.Disable();
    }
}
