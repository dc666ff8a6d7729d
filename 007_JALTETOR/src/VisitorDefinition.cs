/*
 * Holds the data for a visitor character: sex settings, module data, status icon, title and
 * description, a uniqueness flag, status effect IDs and a profile background.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class VisitorDefinition : CharacterDefinition
    {
        public ESex Sex;
        public bool RandomSex;
        public CharacterModule ModuleData;
        public EStatusIcon StatusIcon;
        public LocalisedString Title;
        public LocalisedString Description;

        public bool IsUnique;

        /// <summary>
        /// Status effect IDs that VisitorInstance adds and later removes.
        /// </summary>
        public int[] StatusEffects;
        public Texture2D ProfilePhotoBackground;
    }
}
