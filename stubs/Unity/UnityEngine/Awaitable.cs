// Stand-in for the Unity engine's UnityEngine.Awaitable<T>, not the real one: only the members this project calls.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>The result of an asynchronous operation, completed through AwaitableCompletionSource; can be awaited.</summary>
    public class Awaitable<T>
    {
        private Action m_Continuation;
        private T m_Result;

        public bool IsCompleted { get; private set; }

        internal void Complete(T result)
        {
            if (IsCompleted) throw new InvalidOperationException("The awaitable is already completed.");
            m_Result = result;
            IsCompleted = true;
            Action continuation = m_Continuation;
            m_Continuation = null;
            continuation?.Invoke();
        }

        public Awaiter GetAwaiter() => new Awaiter(this);

        public struct Awaiter : INotifyCompletion
        {
            private readonly Awaitable<T> m_Awaitable;

            internal Awaiter(Awaitable<T> awaitable) { m_Awaitable = awaitable; }

            public bool IsCompleted => m_Awaitable.IsCompleted;

            public T GetResult()
            {
                if (!m_Awaitable.IsCompleted) throw new InvalidOperationException("The awaitable has not completed.");
                return m_Awaitable.m_Result;
            }

            public void OnCompleted(Action continuation)
            {
                if (m_Awaitable.IsCompleted) continuation();
                else m_Awaitable.m_Continuation += continuation;
            }
        }
    }
}
