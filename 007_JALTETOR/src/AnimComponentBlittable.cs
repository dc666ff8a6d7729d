using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A character's animation state as the task systems see it: the request to switch to another
    /// animation that the last task made.
    /// </summary>
    public struct AnimComponentBlittable : IComponentData
    {
        /// <summary>
        /// A request to play an animation: which one and which variant, from where and how fast.
        /// </summary>
        public struct SwitchEvent
        {
            public int AnimAction;
            public uint Flags;
            public SFighter_Animation.EventOnSwitchBlittable.Error Error;
            public int AnimVariantId;
            public int RandomLength;
            public bool ForceRestart;
            public float FrameOffsetRatio;
            public float LengthSpeedMultiplier;
        }

        public SwitchEvent EventOnSwitchBlittable;
    }
}
