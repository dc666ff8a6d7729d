using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The campus manager's config asset; its lighting config, when set, replaces the level's.
    /// </summary>
    public class CampusManagerConfig : ScriptableObject
    {
        public LightingConfig LightingConfig;
    }
}
