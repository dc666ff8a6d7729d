namespace BELLENO.Core.Logical
{
    /// <summary>
    /// The time window a check is made for: before and after the elapsed step. A new one stands
    /// for the present moment.
    /// </summary>
    public class BeforeAfterElapse
    {
    }
}
