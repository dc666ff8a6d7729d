using System;

namespace BELLENO.Core
{
    /// <summary>
    /// A value that comes later, or the error that stopped it: Observe hands each observer
    /// whichever of the two the work ends with.
    /// </summary>
    public sealed class Future<T>
    {
        private readonly Action<Action<T>, Action<Exception>> _observe;

        public Future(Action<Action<T>, Action<Exception>> observe)
        {
            _observe = observe;
        }

        public void Observe(Action<T> onValue, Action<Exception> onError)
        {
            _observe(onValue, onError);
        }
    }
}
