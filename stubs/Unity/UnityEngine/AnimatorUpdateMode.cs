// Stand-in for the Unity engine's UnityEngine.AnimatorUpdateMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AnimatorUpdateMode
    {
        Normal = 0
    }
}
