namespace BELLENO.Core
{
    public partial class Platform
    {
        /// <summary>
        /// The names the campus layer shares with the platform: the states a campus reaches and
        /// how its rooms are grouped.
        /// </summary>
        public static class Campus
        {
            public enum CampusStateEnum
            {
                ObjectivesMet,
                Failed
            }

            public static class RoomManager
            {
                public enum RoomRenderGroup
                {
                    Learning
                }
            }
        }
    }
}
