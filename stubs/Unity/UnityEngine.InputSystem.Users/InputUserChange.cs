// Stand-in for UnityEngine.InputSystem.Users.InputUserChange, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Users
{
    public enum InputUserChange
    {
        Added,
        Removed,
        DevicePaired,
        DeviceUnpaired,
        DeviceLost,
        DeviceRegained,
        AccountChanged,
        AccountNameChanged,
        AccountSelectionInProgress,
        AccountSelectionCanceled,
        AccountSelectionComplete,
        ControlSchemeChanged,
        ControlsChanged
    }
}
