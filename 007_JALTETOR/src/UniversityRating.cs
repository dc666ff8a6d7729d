namespace JALTETOR
{
    public class UniversityRating
    {
    }
}
