// Stand-in for UnityEngine.InputSystem.InputDevice, not the real one: only the members this project calls.
using UnityEngine.InputSystem.Layouts;

namespace UnityEngine.InputSystem
{
    /// <summary>A device: the root of its controls. Added to the system with InputSystem.AddDevice.</summary>
    public class InputDevice : InputControl
    {
        public InputDevice() : base(null)
        {
            device = this;
            name = GetType().Name;
        }

        public const int InvalidDeviceId = 0;

        public int deviceId { get; internal set; } = InvalidDeviceId;

        public bool added => deviceId != InvalidDeviceId;

        public bool enabled { get; internal set; } = true;

        public double lastUpdateTime { get; internal set; }

        public InputDeviceDescription description { get; internal set; }

        public override object ReadValueAsObject() => null;

        /// <summary>Makes this the device that the type's static current returns.</summary>
        public virtual void MakeCurrent() { }
    }
}
