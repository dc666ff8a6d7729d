namespace JALTETOR
{
    /// <summary>
    /// Clears every pin that the filter selects.
    /// </summary>
    public class ClearPinsWhere : PinRequest
    {
        public PIt.Filter Filter { get; }

        public ClearPinsWhere(PIt.Filter filter) => Filter = filter;
    }
}
