namespace JALTETOR
{
    /// <summary>
    /// A loan the university has taken, carried by the finance loan events.
    /// </summary>
    public class Loan
    {
    }
}
