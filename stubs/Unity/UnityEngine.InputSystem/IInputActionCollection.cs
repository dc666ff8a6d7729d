// Stand-in for UnityEngine.InputSystem.IInputActionCollection, not the real one: only the members this project calls.
using System.Collections.Generic;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    /// <summary>A set of actions that are enabled and masked together (what the generated wrappers implement).</summary>
    public interface IInputActionCollection : IEnumerable<InputAction>
    {
        InputBinding? bindingMask { get; set; }

        ReadOnlyArray<InputDevice>? devices { get; set; }

        ReadOnlyArray<InputControlScheme> controlSchemes { get; }

        bool Contains(InputAction action);

        void Enable();

        void Disable();
    }
}
