// Stand-in for the Unity engine's UnityEngine.AnimationState, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The playing state of one clip in a legacy Animation.</summary>
    public sealed class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            wrapMode = clip != null ? clip.wrapMode : WrapMode.Default;
        }

        public AnimationClip clip { get; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public float length => clip != null ? clip.length : 0f;

        public float normalizedTime
        {
            get => length > 0f ? time / length : 0f;
            set => time = value * length;
        }
    }
}
