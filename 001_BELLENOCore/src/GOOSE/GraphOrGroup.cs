using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A group of the variable tree of which one child applies.
    /// </summary>
    [Serializable]
    public class GraphOrGroup : GraphEntityGroup
    {
    }
}
