using System;
using UnityEngine;

namespace BELLENO.Core.UI
{
    /// <summary>
    /// The set of navigation moves an element uses.
    /// </summary>
    [Serializable]
    public struct UINavigationActions
    {
        [SerializeField] private int _used;

        /// <summary>
        /// One bit per action value, so values 0 to 31 fit; e.g. action 3 is mask 8.
        /// </summary>
        public bool IsUsed(UINavigationAction action) => (_used & (1 << (int)action)) != 0;

        public void SetUsed(UINavigationAction action, bool used)
        {
            if (used)
                _used |= 1 << (int)action;
            else
                _used &= ~(1 << (int)action);
        }
    }
}
