namespace JALTETOR
{
    /// <summary>
    /// A saved room layout that can be built again.
    /// </summary>
    public class RoomTemplate
    {
        public enum CachedState
        {
            Invalid,
            UsingTemplate,
        }

        public CachedState State { get; private set; }

        public void SetCachedState(CachedState state)
        {
            State = state;
        }
    }
}
