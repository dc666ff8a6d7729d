namespace JALTETOR
{
    /// <summary>
    /// A plot of the level editor and its layers.
    /// </summary>
    public class Plot
    {
        public enum Layer
        {
            Wall,
            Generated
        }

        /// <summary> The plot's own sprite and its icon, when it has them. </summary>
        public UnityEngine.AddressableAssets.AssetReference SpriteReference;
        public UnityEngine.AddressableAssets.AssetReference IconReference;

        public bool HasSprite => SpriteReference != null;
        public bool HasIconReference => IconReference != null;

        /// <summary> Loads the plot's sprite and hands its reference on once loaded. </summary>
        public void LoadSprite(System.Action<UnityEngine.AddressableAssets.AssetReference> onLoaded) => Load(SpriteReference, onLoaded);

        /// <summary> Loads the plot's icon and hands its reference on once loaded. </summary>
        public void LoadIcon(System.Action<UnityEngine.AddressableAssets.AssetReference> onLoaded) => Load(IconReference, onLoaded);

        private static void Load(UnityEngine.AddressableAssets.AssetReference reference, System.Action<UnityEngine.AddressableAssets.AssetReference> onLoaded)
        {
            if (reference != null)
                reference.LoadAssetAsync<UnityEngine.Sprite>().Completed += _ => onLoaded(reference);
        }
    }
}
