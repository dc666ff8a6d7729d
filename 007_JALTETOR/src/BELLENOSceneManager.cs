namespace JALTETOR
{
    /// <summary> The labels of the game's scenes. </summary>
    public static class BELLENOSceneManager
    {
        public const string Title = "Title";
    }
}
