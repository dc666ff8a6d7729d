using UnityEngine;

namespace JALTETOR
{
    /// <summary> The root canvases of the UI, made once from their prefab and kept across scenes. </summary>
    public class UIRootCanvases : MonoBehaviour
    {
        public static UIRootCanvases Create(UIRootCanvases prefab)
        {
            UIRootCanvases instance = prefab != null ? Instantiate(prefab) : new GameObject(nameof(UIRootCanvases)).AddComponent<UIRootCanvases>();
            DontDestroyOnLoad(instance.gameObject);
            return instance;
        }
    }
}
