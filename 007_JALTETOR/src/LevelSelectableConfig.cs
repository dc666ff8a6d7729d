using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// A level the player can pick in the level select: its starting money and the characters
    /// whose relationships unlock it.
    /// </summary>
    public class LevelSelectableConfig : LevelLiteConfig
    {
        public int StartingCurrency;
        public AssetReference[] TalkableCharacters = new AssetReference[0];
    }
}
