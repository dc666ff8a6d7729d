namespace JALTETOR
{
    /// <summary>
    /// A candidate applying for a staff job, carried by the staff events.
    /// </summary>
    public class JobApplicant
    {
    }
}
