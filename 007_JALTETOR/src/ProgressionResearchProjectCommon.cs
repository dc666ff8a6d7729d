using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// A research project of the progression, as a graph task holds it: its type and where it stands.
    /// </summary>
    public class ProgressionResearchProjectCommon : ProjectBase
    {
        public EResearchProjectType ResearchProjectType;

        /// <summary>
        /// The serialised form the project was last repaired from.
        /// </summary>
        public string Source;

        /// <summary>
        /// A new project of the type.
        /// </summary>
        public static ProgressionResearchProjectCommon Create(EResearchProjectType researchProjectType)
        {
            return new ProgressionResearchProjectCommon { ResearchProjectType = researchProjectType };
        }

        /// <summary>
        /// A copy of the project that shares nothing with it.
        /// </summary>
        public ProgressionResearchProjectCommon MutatedIndependentClone()
        {
            return (ProgressionResearchProjectCommon)MemberwiseClone();
        }

        /// <summary>
        /// Takes the serialised form as the project's own; an empty one is reported against the state.
        /// </summary>
        public void ValidateAndRepair(string serializer, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            if (string.IsNullOrEmpty(serializer))
            {
                if (withRuntimeLog && context != null)
                    context.LogError($"{state?.Name}: research project of type {ResearchProjectType} has no data");
                return;
            }
            Source = serializer;
        }
    }
}
