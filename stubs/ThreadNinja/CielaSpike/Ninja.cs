// Stand-in for Thread Ninja's Ninja class, not the real one: only the members this project calls.
namespace CielaSpike
{
    /// <summary>
    /// Yield instructions that move a threaded coroutine to the main thread and back; a plain coroutine
    /// runs on one thread, so yielding either just waits a frame.
    /// </summary>
    public static class Ninja
    {
        public static readonly object JumpToUnity = new object();

        public static readonly object JumpBack = new object();
    }
}
