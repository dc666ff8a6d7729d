using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public partial class TaskHasCompletedResearchProject
    {
        /// <summary>
        /// The project checked.
        /// </summary>
        public ResearchProjectReference ResearchProject = new ResearchProjectReference();

        /// <summary>
        /// The transitions taken when the project is, or is not, complete.
        /// </summary>
        public TransitionDefinition TransitionTrue = new TransitionDefinition();
        public TransitionDefinition TransitionFalse = new TransitionDefinition();
    }
}
