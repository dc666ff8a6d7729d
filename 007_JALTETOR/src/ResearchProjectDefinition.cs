using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A research project that staff can run.
    /// </summary>
    public class ResearchProjectDefinition : ScriptableObjectWithID
    {
    }
}
