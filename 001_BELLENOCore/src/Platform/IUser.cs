namespace BELLENO.Platform
{
    /// <summary>
    /// A platform user and its services.
    /// </summary>
    public interface IUser
    {
        DLCService DLCService { get; }
    }
}
