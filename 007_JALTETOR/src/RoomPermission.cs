using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// A permission that a room definition offers and that the player toggles per room (who may use it).
    /// </summary>
    public class RoomPermission : ScriptableObjectWithID, IRoomPermission
    {
        public LocalisedString LocalisedName;

        public AssetReferenceAtlasedSprite Icon { get; set; }

        public LevelPrefabPool Prefab;

        public RoomPermissionData Data;

        public string DisplayName => LocalisedName?.ToString();
    }
}
