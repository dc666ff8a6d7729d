using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings of the research manager.
    /// </summary>
    public class ResearchManagerConfig : ScriptableObjectWithID
    {
        public struct WeightedResearchProject
        {
        }
    }
}
