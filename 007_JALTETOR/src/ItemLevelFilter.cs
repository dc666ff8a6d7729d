using System;

namespace JALTETOR
{
    /// <summary>
    /// A level filter entry that item definitions and level configs carry in serialised arrays.
    /// </summary>
    [Serializable]
    public class ItemLevelFilter
    {
    }
}
