namespace JALTETOR
{
    public abstract class TimetableActivityMessage
    {
    }
}
