using System.Threading;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Base for objects whose owner must call Destroy when done with them. Destroy marks the
    /// object destroyed; an override must call base.Destroy() for that to be tracked. The count of
    /// live objects not yet destroyed shows leaks.
    /// </summary>
    public abstract class MustCallDestroy
    {
        private static int _notDestroyedCount;

        private int _destroyed;

        protected MustCallDestroy()
        {
            Interlocked.Increment(ref _notDestroyedCount);
        }

        /// <summary>
        /// Objects created and not destroyed yet.
        /// </summary>
        public static int NotDestroyedCount => _notDestroyedCount;

        public bool IsDestroyed => _destroyed != 0;

        public virtual void Destroy()
        {
            if (Interlocked.Exchange(ref _destroyed, 1) == 0)
                Interlocked.Decrement(ref _notDestroyedCount);
        }
    }
}
