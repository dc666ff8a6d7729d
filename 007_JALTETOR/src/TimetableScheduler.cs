namespace JALTETOR
{
    public class TimetableScheduler
    {
    }
}
