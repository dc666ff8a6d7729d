namespace JALTETOR
{
    /// <summary>
    /// The rules of building on the campus, shared by the build cursor modes.
    /// </summary>
    public class BuildLogic
    {
        public BuildPlan BuildPlan { get; } = new BuildPlan();
        public RoomItemStorage RoomItemStorage { get; } = new RoomItemStorage();

        public System.Collections.Generic.List<Unity.Mathematics.int2> CalculatePositionsInPrestigeRange(object arg0, object arg1) => default;
        public float CalculatePrestige(GameItemInstance arg0) => default;
    }
}
