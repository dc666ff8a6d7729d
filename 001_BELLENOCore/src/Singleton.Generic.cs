namespace BELLENO.Core
{
    /// <summary>
    /// Typed access to the instance of T registered with Singleton.
    /// </summary>
    public static class Singleton<T> where T : class
    {
        public static T Instance => Singleton.Get<T>();

        public static bool IsAvailable => Singleton.Has<T>();
    }
}
