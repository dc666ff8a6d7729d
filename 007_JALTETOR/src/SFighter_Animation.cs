namespace JALTETOR
{
    /// <summary>
    /// The animation side of a character: how a request to switch animation is made.
    /// </summary>
    public static class SFighter_Animation
    {
        public static class EventOnSwitchBlittable
        {
            public enum Error
            {
                NoError,
            }

            /// <summary>
            /// A switch request with every field cleared, for the caller to fill in.
            /// </summary>
            public static AnimComponentBlittable.SwitchEvent CreateOrReuse()
            {
                return default;
            }
        }
    }
}
