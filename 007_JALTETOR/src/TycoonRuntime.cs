namespace JALTETOR
{
    /// <summary>
    /// The running game's world and the managers it holds.
    /// </summary>
    public static class TycoonRuntime
    {
        /// <summary> The world being played. </summary>
        public static RuntimeWorld World { get; } = new RuntimeWorld();

        /// <summary>
        /// The managers of one world.
        /// </summary>
        public class RuntimeWorld
        {
            public FacilityManager FacilityManager { get; } = new FacilityManager();
        }
    }
}
