using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The stack of dialogs on screen: each with its id, its data and what to call on a response or on cancel.
    /// </summary>
    public class UIDialogsSystem : BELLENO.Core.IGameSystem
    {
        public class Dialog
        {
            public string Id;
            public object Data;
            public Func<int, bool> OnResponse;
            public Action OnCancelled;
        }

        private readonly List<Dialog> _dialogs = new List<Dialog>();

        public IReadOnlyList<Dialog> Dialogs => _dialogs;

        public void PushDialog(string id, object data, Func<int, bool> onResponse = null, Action onCancelled = null)
        {
            _dialogs.Add(new Dialog { Id = id, Data = data, OnResponse = onResponse, OnCancelled = onCancelled });
        }

        public void RemoveAllDialogsImmediately() => _dialogs.Clear();

        public void Destroy() => _dialogs.Clear();
    }
}
