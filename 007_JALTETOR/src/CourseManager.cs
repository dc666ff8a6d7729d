namespace JALTETOR
{
    /// <summary>
    /// The campus's courses: which are running and their students.
    /// </summary>
    public class CourseManager
    {
    }
}
