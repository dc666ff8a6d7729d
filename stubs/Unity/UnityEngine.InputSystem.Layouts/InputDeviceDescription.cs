// Stand-in for UnityEngine.InputSystem.Layouts.InputDeviceDescription, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Layouts
{
    /// <summary>What a device says about itself when it is added.</summary>
    public struct InputDeviceDescription
    {
        public string product { get; set; }
    }
}
