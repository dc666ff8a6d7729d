namespace JALTETOR
{
    /// <summary>
    /// Keeps the pools of job applicants of a level.
    /// </summary>
    public class JobApplicantManager
    {
    }
}
