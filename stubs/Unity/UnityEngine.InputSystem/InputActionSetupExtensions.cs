// Stand-in for UnityEngine.InputSystem.InputActionSetupExtensions, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem
{
    /// <summary>Edits the bindings of actions.</summary>
    public static class InputActionSetupExtensions
    {
        /// <summary>Removes the action's bindings that pass the mask (a group mask removes that group's bindings).</summary>
        public static void RemoveBinding(this InputAction action, InputBinding mask) => action._bindings.RemoveAll(binding => binding.Matches(mask));
    }
}
