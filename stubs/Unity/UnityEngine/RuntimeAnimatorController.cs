// Stand-in for the Unity engine's UnityEngine.RuntimeAnimatorController, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The animation clips and parameters an Animator runs.</summary>
    public class RuntimeAnimatorController : Object
    {
        internal AnimationClip[] m_Clips = new AnimationClip[0];
        internal AnimatorControllerParameter[] m_Parameters = new AnimatorControllerParameter[0];

        public AnimationClip[] animationClips => m_Clips;
    }
}
