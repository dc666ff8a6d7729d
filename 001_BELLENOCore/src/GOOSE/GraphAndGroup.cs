using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A group of the variable tree whose children all apply together.
    /// </summary>
    [Serializable]
    public class GraphAndGroup : GraphEntityGroup
    {
    }
}
