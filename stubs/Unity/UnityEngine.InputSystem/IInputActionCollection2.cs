// Stand-in for UnityEngine.InputSystem.IInputActionCollection2, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public interface IInputActionCollection2 : IInputActionCollection
    {
        IEnumerable<InputBinding> bindings { get; }

        InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false);

        int FindBinding(InputBinding mask, out InputAction action);
    }
}
