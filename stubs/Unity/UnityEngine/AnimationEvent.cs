// Stand-in for the Unity engine's UnityEngine.AnimationEvent, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A call an animation clip makes at a time.</summary>
    public sealed class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public AnimationState animationState { get; internal set; }
    }
}
