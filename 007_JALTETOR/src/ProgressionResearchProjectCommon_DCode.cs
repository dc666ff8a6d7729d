namespace JALTETOR
{
    /// <summary>
    /// A research project given as code: its type and its serialised form.
    /// </summary>
    public class ProgressionResearchProjectCommon_DCode
    {
        public EResearchProjectType ResearchProjectType;

        public string Serializer;
    }
}
