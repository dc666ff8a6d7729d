namespace JALTETOR
{
    /// <summary>
    /// An item that owns transport areas (the points where characters enter and leave it).
    /// </summary>
    public interface ITransportAreaInstanceOwner
    {
    }
}
