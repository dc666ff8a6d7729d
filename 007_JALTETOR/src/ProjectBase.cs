namespace JALTETOR
{
    /// <summary>
    /// Base of the research project data that tasks refer to.
    /// </summary>
    public class ProjectBase
    {
        public static readonly ProjectBase NULL = new ProjectBase();

        /// <summary>
        /// Where the project stands.
        /// </summary>
        public EResearchProjectStatus ResearchProjectState { get; set; }
    }
}
