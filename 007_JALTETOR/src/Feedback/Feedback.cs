namespace JALTETOR.Feedback
{
    /// <summary>
    /// Feedback shown to the player about a relationship change.
    /// </summary>
    public class Feedback
    {
    }
}
