// Stand-in for the Unity engine's UnityEngine.Input, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The old input manager; the player stand-in has no keyboard or mouse, so nothing is ever pressed.</summary>
    public static class Input
    {
        public static Vector3 mousePosition => Vector3.zero;
        public static string inputString => string.Empty;

        public static bool GetKey(KeyCode key) => false;
        public static bool GetKey(string name) => false;
        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetKeyDown(string name) => false;
        public static bool GetMouseButton(int button) => false;
        public static bool GetMouseButtonDown(int button) => false;
        public static bool GetButton(string buttonName) => false;
        public static bool GetButtonDown(string buttonName) => false;
        public static float GetAxis(string axisName) => 0f;
    }
}
