using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An int variable that is not set: it holds zero.
    /// </summary>
    [Serializable]
    public class NilInt : StaticInt
    {
    }
}
