namespace JALTETOR
{
    public class UniversityLevel
    {
    }
}
