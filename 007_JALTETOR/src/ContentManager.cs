namespace JALTETOR
{
    /// <summary>
    /// The game's content by id: the definitions the loaded level's databases hold.
    /// </summary>
    public class ContentManager
    {
        public static ContentManager Instance { get; } = new ContentManager();

        /// <summary>
        /// The definition with the id, if it is a T; null when the level holds none.
        /// </summary>
        public T Get<T>(long uid) where T : class => LevelManager.Instance?.LevelConfig?.ItemDatabase?.Find(uid) as T;
    }
}
