// Stand-in for UnityEngine.InputSystem.InputDeviceChange, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem
{
    public enum InputDeviceChange
    {
        Added,
        Removed,
        Disconnected,
        Reconnected,
        Enabled,
        Disabled,
        UsageChanged,
        ConfigurationChanged
    }
}
