using System;

namespace JALTETOR
{
    /// <summary>
    /// A community event read from the title data.
    /// </summary>
    [Serializable]
    public class CommunityEvent
    {
    }
}
