namespace JALTETOR
{
    /// <summary>
    /// The state of the loaded scene that item creation checks.
    /// </summary>
    public static class SceneController
    {
        /// <summary> Set once the playground level has been set up. </summary>
        public static bool PlaygroundLevelIntialised;
    }
}
