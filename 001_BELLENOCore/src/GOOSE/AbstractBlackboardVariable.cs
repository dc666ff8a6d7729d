using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A blackboard variable is found by one hash of its value type and its name.
    /// </summary>
    public abstract class AbstractBlackboardVariable
    {
        public static int CreateVariableHash(TypeIndex typeIndex, int variableNameID)
        {
            unchecked
            {
                return (typeIndex.Value * 397) ^ variableNameID;
            }
        }
    }
}
