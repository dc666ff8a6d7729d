namespace JALTETOR
{
    /// <summary>
    /// Runs the research projects of the level.
    /// </summary>
    public class ResearchManager
    {
        /// <summary>
        /// The room where research is running; null when none is.
        /// </summary>
        public RoomInstance researchRoomInstance;

        public bool ResearchCompleted { get; private set; }

        public void ResetResearchCompleted()
        {
            ResearchCompleted = false;
        }
    }
}
