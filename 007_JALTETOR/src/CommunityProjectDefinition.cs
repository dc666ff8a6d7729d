using System;

namespace JALTETOR
{
    /// <summary>
    /// One community project of the online catalog.
    /// </summary>
    [Serializable]
    public class CommunityProjectDefinition
    {
    }
}
