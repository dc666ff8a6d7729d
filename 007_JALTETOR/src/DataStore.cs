namespace JALTETOR
{
    /// <summary>
    /// The one store of data of type T that the game's menus read and watch.
    /// </summary>
    public static class DataStore<T> where T : class, new()
    {
        public static T Data { get; } = new T();
    }
}
