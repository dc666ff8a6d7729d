using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Shows pings (attention markers) on menu elements: each registered ping component is kept
    /// with the ID of what it pings for. The live manager is reached through Instance.
    /// </summary>
    public class PingManager : MonoBehaviour
    {
        private readonly Dictionary<PingComponent, ushort> _pings = new Dictionary<PingComponent, ushort>();

        /// <summary>
        /// Number of pings unregistered with incrementKill set.
        /// </summary>
        private int _killCount;

        public static PingManager Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public void Register(PingComponent ping, ushort id)
        {
            _pings[ping] = id;
        }

        public void Unregister(PingComponent ping, bool incrementKill)
        {
            if (_pings.Remove(ping) && incrementKill)
            {
                _killCount++;
            }
        }
    }
}
