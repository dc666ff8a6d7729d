// Stand-in for UnityEngine.InputSystem.Controls.Vector2Control, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Controls
{
    public class Vector2Control : InputControl<Vector2>
    {
        public Vector2Control(string name) : base(name) { }
    }
}
