namespace JALTETOR
{
    /// <summary>
    /// An advisor trigger about a group of characters.
    /// </summary>
    public abstract class AdvisorTrigger_Characters : AdvisorTrigger
    {
    }
}
