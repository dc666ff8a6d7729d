namespace JALTETOR
{
    /// <summary>
    /// Keeps the patients of the level.
    /// </summary>
    public class PatientManager
    {
    }
}
