using System;
using BELLENO.Core.Utils;

namespace BELLENO.Core
{
    /// <summary>
    /// An event without arguments that handlers subscribe to and unsubscribe from; also holds the
    /// engine-wide events.
    /// </summary>
    public class BELLENOEvent
    {
        /// <summary>
        /// Raised while a debug window is drawn, so systems can add their own lines to it.
        /// </summary>
        public static readonly BELLENOEvent<DebugWindowManager.DebugWindow> DisplayDebugInfo = new BELLENOEvent<DebugWindowManager.DebugWindow>();

        private Action _handlers;

        public void Subscribe(Action handler) => _handlers += handler;

        public void Unsubscribe(Action handler) => _handlers -= handler;

        public void Invoke() => _handlers?.Invoke();
    }
}
