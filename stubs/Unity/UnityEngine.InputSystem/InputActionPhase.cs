// Stand-in for UnityEngine.InputSystem.InputActionPhase, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem
{
    public enum InputActionPhase
    {
        Disabled,
        Waiting,
        Started,
        Performed,
        Canceled
    }
}
