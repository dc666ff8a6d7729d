// Stand-in for the Unity engine's UnityEngine.AnimatorControllerParameter, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash => Animator.StringToHash(name);
        public AnimatorControllerParameterType type { get; set; }
    }
}
