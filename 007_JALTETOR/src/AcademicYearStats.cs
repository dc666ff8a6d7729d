namespace JALTETOR
{
    /// <summary>
    /// The campus's figures for each academic year.
    /// </summary>
    public class AcademicYearStats
    {
    }
}
