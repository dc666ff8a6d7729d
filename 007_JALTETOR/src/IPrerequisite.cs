/*
 * Declares a prerequisite with HUD visibility, an icon and a display name. CheckConditions uses
 * the default Entity when called without one.
 */
namespace JALTETOR
{
    using UnityEngine.AddressableAssets;
    using Unity.Entities;

    public interface IPrerequisite
    {
        bool VisibleOnHUD { get; }

        AssetReferenceAtlasedSprite Icon { get; }

        string DisplayName { get; }

        bool CheckConditions(Entity entity = default);
    }
}
