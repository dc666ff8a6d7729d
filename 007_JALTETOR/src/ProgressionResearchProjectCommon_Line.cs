namespace JALTETOR
{
    /// <summary>
    /// A research project given as a line of the research data: its type and its serialised form.
    /// </summary>
    public class ProgressionResearchProjectCommon_Line
    {
        public EResearchProjectType ResearchProjectType;

        public string Serializer;
    }
}
