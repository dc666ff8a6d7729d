// Stand-in for UnityEngine.InputSystem.Controls.AxisControl, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Controls
{
    public class AxisControl : InputControl<float>
    {
        public AxisControl(string name) : base(name) { }
    }
}
