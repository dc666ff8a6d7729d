using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Holds the world shown behind the front-end menus; a menu may put another world's scene in
    /// place of the default one.
    /// </summary>
    public class BackgroundWorldController
    {
        /// <summary>
        /// The scene of the world shown in place of the default one; null when none is.
        /// </summary>
        public AssetReference OverrideWorldSpawnScene { get; private set; }

        public void OverrideBackgroundWorld(AssetReference worldSpawnScene)
        {
            OverrideWorldSpawnScene = worldSpawnScene;
        }
    }
}
