using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Keeps instances alive: a dropped instance is only deactivated, not destroyed.
    /// </summary>
    public class ByPassGameObjectDestroy : IPrefabPoolDestroyHandler
    {
        public void Destroy(GameObject instance)
        {
            if (instance != null)
                instance.SetActive(false);
        }
    }
}
