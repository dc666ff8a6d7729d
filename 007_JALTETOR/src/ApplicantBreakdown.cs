using System;

namespace JALTETOR
{
    /// <summary>
    /// Where a course's applicants come from.
    /// </summary>
    [Serializable]
    public class ApplicantBreakdown
    {
    }
}
