namespace BELLENO.Core
{
    /// <summary>
    /// A state that loads through the save system; Context says what kind of load it is.
    /// </summary>
    public class SaveSystemLoadState : StateManager
    {
        public enum LoadMode
        {
            NewGame
        }

        public class LoadContext
        {
            public LoadMode Mode;
        }

        public LoadContext Context { get; } = new LoadContext();
    }
}
