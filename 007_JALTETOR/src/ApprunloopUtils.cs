using System;
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The app's run loop: actions and coroutines queued from anywhere run on the main thread at the
    /// app's next update, or once their delay has passed.
    /// </summary>
    public static class ApprunloopUtils
    {
        public static ActionQueue MainThreadActionQueue { get; } = new ActionQueue();

        public class ActionQueue
        {
            private readonly List<(Action action, float dueTime)> _actions = new List<(Action, float)>();
            private readonly object _lock = new object();

            public void Ready(Action action)
            {
                Ready(action, 0f);
            }

            public void Ready(Action action, float delaySeconds)
            {
                lock (_lock)
                    _actions.Add((action, Time.realtimeSinceStartup + delaySeconds));
            }

            /// <summary>
            /// Starts the coroutine on the app at the next update.
            /// </summary>
            public void Ready(Func<IEnumerator> routine)
            {
                Ready(() => App.Instance.StartCoroutine(routine()));
            }

            /// <summary>
            /// Runs every queued action whose time has come, in the order they were queued.
            /// </summary>
            public void Update()
            {
                List<Action> due = new List<Action>();
                float now = Time.realtimeSinceStartup;
                lock (_lock)
                {
                    for (int i = 0; i < _actions.Count; i++)
                    {
                        if (_actions[i].dueTime <= now)
                        {
                            due.Add(_actions[i].action);
                            _actions.RemoveAt(i--);
                        }
                    }
                }
                foreach (Action action in due)
                    action();
            }
        }
    }
}
