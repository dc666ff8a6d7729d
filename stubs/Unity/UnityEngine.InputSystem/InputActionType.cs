// Stand-in for UnityEngine.InputSystem.InputActionType, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem
{
    public enum InputActionType
    {
        Value,
        Button,
        PassThrough
    }
}
