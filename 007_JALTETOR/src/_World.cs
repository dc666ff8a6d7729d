using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game world's loaded settings assets, found by type.
    /// </summary>
    public class _World
    {
        public static _World Instance { get; } = new _World();

        private ActionEvents _actionEvents;

        /// <summary>
        /// The loaded event action asset; null while none is loaded.
        /// </summary>
        public ActionEvents GetActionEvents()
        {
            if (_actionEvents == null)
            {
                ActionEvents[] loaded = Resources.FindObjectsOfTypeAll<ActionEvents>();
                _actionEvents = loaded.Length > 0 ? loaded[0] : null;
            }
            return _actionEvents;
        }
    }
}
