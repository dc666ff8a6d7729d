using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A research project that staff can run.
    /// </summary>
    public class ResearchProjectDefinition : ScriptableObjectWithID
    {
        public EResearchProjectType ProjectType;

        /// <summary>
        /// Days of research the project takes.
        /// </summary>
        public int TimeRequired;
    }
}
