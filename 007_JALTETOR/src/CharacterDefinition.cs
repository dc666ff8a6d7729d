/*
 * Holds the design-time data for a character type: its naming, gender, addressable prefabs and
 * icons, and the actions, goals and room preferences the character draws on.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public partial class CharacterDefinition : EntityDefinition
    {
        public LocalisedString LocalisedName;
        public ESex Gender;
        public string Name;
        /// <summary>
        /// Always yields null, so the inherited display name carries no text for this type.
        /// </summary>
        public override string DisplayName => null;
        public AssetReferenceT<GameObject> Prefab_M_Ref;
        public AssetReferenceT<GameObject> Prefab_F_Ref;
        public CharacterAttributeStatusEffectsDefinition CharacterAttributeStatusEffectsDefinition;
        public ActionBase[] Actions;
        public PersonalGoalsList[] PersonalGoals;
        public RoomPreference[] RoomPreferences;
        public AssetReferenceAtlasedSprite OverlayIconNormal;
        public AssetReferenceAtlasedSprite OverlayIconProblem;
    }
}
