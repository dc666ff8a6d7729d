using System;

namespace JALTETOR
{
    /// <summary>
    /// The ambience cells of a campus, as stored in a level record.
    /// </summary>
    [Serializable]
    public class AmbienceCellsArray
    {
    }
}
