using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Names the graph variable a task value is read from.
    /// </summary>
    [Serializable]
    public class GraphVariableReference
    {
        public string VariableName;
    }
}
