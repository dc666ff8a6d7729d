using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A bool variable that is not set: it holds false.
    /// </summary>
    [Serializable]
    public class NilBool : StaticBool
    {
    }
}
