using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// One attribute that activities raise or lower; AttributeIndex picks its score list.
    /// </summary>
    public class ActivityAttributeDefinition : ScriptableObjectWithID
    {
        public int AttributeIndex;
    }
}
