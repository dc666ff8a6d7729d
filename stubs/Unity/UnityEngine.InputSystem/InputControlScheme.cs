// Stand-in for UnityEngine.InputSystem.InputControlScheme, not the real one: only the members this project calls.
namespace UnityEngine.InputSystem
{
    /// <summary>A named control scheme ("Keyboard&amp;Mouse", "Gamepad") and the binding group it selects.</summary>
    public struct InputControlScheme
    {
        public InputControlScheme(string name, string bindingGroup = null)
        {
            this.name = name;
            this.bindingGroup = bindingGroup ?? name;
        }

        public string name { get; }

        public string bindingGroup { get; set; }
    }
}
