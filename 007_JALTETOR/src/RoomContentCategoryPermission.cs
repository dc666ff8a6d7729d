using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Course permission for a category of a room's content; an empty category is hidden.
    /// </summary>
    public class RoomContentCategoryPermission : IRoomPermission
    {
        public LocalisedString LocalisedName;

        public LevelPrefabPool PermissionWidgetPrefab;

        public List<RoomContentItemPermission> RoomContent = new List<RoomContentItemPermission>();

        public AssetReferenceAtlasedSprite Icon { get; set; }

        public string DisplayName => LocalisedName?.ToString();
    }
}
