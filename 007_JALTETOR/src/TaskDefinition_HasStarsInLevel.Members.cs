using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public partial class TaskHasStarsInLevel
    {
        /// <summary>
        /// The transitions taken when the level has, or has not, the stars.
        /// </summary>
        public TransitionDefinition TransitionTrue = new TransitionDefinition();
        public TransitionDefinition TransitionFalse = new TransitionDefinition();
    }
}
