namespace BELLENO.Core
{
    /// <summary>
    /// The current loading state of the GameMode
    /// </summary>
    public enum GameModeState
    {
        /// <summary>
        /// None is the zero value, so a default-initialised field reads as None.
        /// </summary>
        None, //The default state
        Loading, //The Game Mode is loading
        Loaded, //The Game Mode has been loaded
        Failed //The Game Mode has failed to load
    }
}
