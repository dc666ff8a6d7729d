using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Hands actions to the registered handlers (Notify is true when one accepts it) and knows the
    /// boot state the game started in.
    /// </summary>
    public class GameEventSystem
    {
        public List<Func<object, bool>> Handlers { get; } = new List<Func<object, bool>>();

        public object CurrentBootState { get; set; }

        public bool Notify(object action)
        {
            var accepted = false;
            foreach (var handler in Handlers)
                accepted |= handler(action);
            return accepted;
        }

        public Type GetCurrentBootStateType() => CurrentBootState?.GetType();
    }
}
