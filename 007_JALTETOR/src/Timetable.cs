namespace JALTETOR
{
    public class Timetable
    {
    }
}
