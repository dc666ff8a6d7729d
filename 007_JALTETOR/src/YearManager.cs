using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the callbacks to run when a new year starts; each is given the new year.
    /// </summary>
    public class YearManager
    {
        public static YearManager Instance { get; } = new YearManager();

        private readonly List<Action<int>> _yearStartCallbacks = new List<Action<int>>();

        public void RegisterYearStartCallback(Action<int> callback)
        {
            if (callback != null && !_yearStartCallbacks.Contains(callback))
                _yearStartCallbacks.Add(callback);
        }

        public void UnregisterYearStartCallback(Action<int> callback)
        {
            _yearStartCallbacks.Remove(callback);
        }
    }
}
