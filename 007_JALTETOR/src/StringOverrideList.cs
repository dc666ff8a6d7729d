namespace JALTETOR
{
    public class StringOverrideList
    {
    }
}
