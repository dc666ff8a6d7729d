using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The world a game mode or remix challenge plays in: the scene that spawns it, also shown as
    /// the menu's background world.
    /// </summary>
    public class GameplayWorldConfig : ScriptableObjectWithID
    {
        public AssetReference WorldSpawnScene;
    }
}
