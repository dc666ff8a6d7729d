namespace JALTETOR
{
    /// <summary>
    /// Removes the pins that the filter selects.
    /// </summary>
    public class RemovePinWhere : PinRequest
    {
        public PIt.Filter Filter { get; }

        public RemovePinWhere(PIt.Filter filter) => Filter = filter;
    }
}
