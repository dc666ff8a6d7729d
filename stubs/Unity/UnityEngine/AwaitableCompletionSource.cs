// Stand-in for the Unity engine's UnityEngine.AwaitableCompletionSource<T>, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>Completes the Awaitable it hands out.</summary>
    public class AwaitableCompletionSource<T>
    {
        public Awaitable<T> Awaitable { get; } = new Awaitable<T>();

        public void SetResult(T result) => Awaitable.Complete(result);
    }
}
