// Stand-in for UnityEngine.EventSystems.RaycastResult, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    /// <summary>A UI object hit by a pointer raycast.</summary>
    public struct RaycastResult
    {
        public GameObject gameObject;

        public BaseRaycaster module;

        public float distance;

        public bool isValid => module != null && gameObject != null;
    }
}
