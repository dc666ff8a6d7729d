using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Settings asset of the level mixer manager, held by GameAppConfig.
    /// </summary>
    public class LevelMixerManagerConfig : ScriptableObject
    {
    }
}
