/*
 * Holds the lighter form of an upgrade definition: a public DefinitionID, a localised name and
 * description, and a direct and an addressable icon. DisplayName and Description return null, so
 * they are not read from the localised fields.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class GameItemUpgradeLiteDefinition : ScriptableObjectWithID, ILiteDefinition
    {
        public string DisplayName
        {
            get
            {
                return null;
            }
        }

        public string Description
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The getter always gives 0 and the setter discards its value.
        /// </summary>
        private int ObjectId
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public int DefinitionID;


        /// <summary>
        /// Forwards both ways to the public field, so the interface and the field share one value.
        /// </summary>
        int ILiteDefinition.DefinitionID { get => DefinitionID; set => DefinitionID = value; }

        public LocalisedString LocalisedName;

        public LocalisedString LocalisedDescription;

        public Sprite Icon;

        public AssetReferenceAtlasedSprite IconReference;
    }
}
