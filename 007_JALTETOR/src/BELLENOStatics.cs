namespace JALTETOR
{
    /// <summary>
    /// Game-wide switches read by the graph task definitions.
    /// </summary>
    public static class BELLENOStatics
    {
        /// <summary>
        /// Off by default: graph validation only logs at run time when this is switched on.
        /// </summary>
        public static bool DebugGOOSERuntime;

        /// <summary>
        /// The world the simulation runs in.
        /// </summary>
        public static Unity.Entities.World MainSimWorld => Unity.Entities.World.DefaultGameObjectInjectionWorld;
    }
}
