// Stand-in for the Unity engine's UnityEngine.AnimatorControllerParameterType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9
    }
}
