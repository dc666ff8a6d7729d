using UnityEngine;

namespace JALTETOR
{
    /// <summary> The sandbox settings panel of the sandbox selection menu. </summary>
    public class SandboxSettingsMenu : MonoBehaviour
    {
        public SandboxSelectionMenu Owner { get; private set; }

        public void Setup(SandboxSelectionMenu owner) => Owner = owner;

        public void CloseMenu() => gameObject.SetActive(false);
    }
}
