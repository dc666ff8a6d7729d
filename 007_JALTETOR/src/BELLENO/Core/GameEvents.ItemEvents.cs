using System;
using System.Collections.Generic;
using JALTETOR;

namespace BELLENO.Core
{
    public partial class GameEvents
    {
        /// <summary>
        /// Item events handed to their handlers as game items.
        /// </summary>
        public static class ItemEvents
        {
            /// <summary>
            /// A game item was destroyed: its handlers get each ItemDestroyed of the bus whose item
            /// is a game item.
            /// </summary>
            public static class GameItemDestroyed
            {
                private static readonly Dictionary<Action<GameItemInstance>, Action<ItemDestroyed>> _forwarders = new Dictionary<Action<GameItemInstance>, Action<ItemDestroyed>>();

                public static event Action<GameItemInstance> Listener
                {
                    add
                    {
                        if (value == null || _forwarders.ContainsKey(value))
                            return;
                        Action<ItemDestroyed> forwarder = e =>
                        {
                            if (e.item is GameItemInstance item)
                                value(item);
                        };
                        _forwarders[value] = forwarder;
                        Instance.AddListener(forwarder);
                    }
                    remove
                    {
                        if (value != null && _forwarders.Remove(value, out var forwarder))
                            Instance.RemoveListener(forwarder);
                    }
                }
            }
        }
    }
}
