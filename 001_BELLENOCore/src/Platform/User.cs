namespace BELLENO.Platform
{
    /// <summary>
    /// The local platform user.
    /// </summary>
    public class User : IUser
    {
        public DLCService DLCService { get; } = new DLCService();
    }
}
