using System;

namespace BELLENO.Core.Serialisation
{
    /// <summary>
    /// Non-generic base of the serializable dictionaries, so they can be found by one type.
    /// </summary>
    [Serializable]
    public abstract class SerializableDictionaryBase
    {
    }
}
