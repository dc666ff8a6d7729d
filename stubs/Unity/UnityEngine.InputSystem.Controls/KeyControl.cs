// Stand-in for UnityEngine.InputSystem.Controls.KeyControl, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem.Controls
{
    public class KeyControl : ButtonControl
    {
        public KeyControl(Key key, string name) : base(name) { keyCode = key; }

        public Key keyCode { get; }
    }
}
