using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// What a PrefabPool does with an instance it no longer keeps.
    /// </summary>
    public interface IPrefabPoolDestroyHandler
    {
        void Destroy(GameObject instance);
    }
}
