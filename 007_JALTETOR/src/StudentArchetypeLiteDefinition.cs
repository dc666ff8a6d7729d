using UnityEngine.Serialization;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// This is the light-weight half of StudentArchetypeDefinition, referenced through its
    /// _liteDefinition field.
    /// </summary>
    public class StudentArchetypeLiteDefinition : ScriptableObjectWithID, ILiteDefinition
    {
        /// <summary>
        /// This is a public field so Unity serializes it; the ILiteDefinition property reads and
        /// writes this same field.
        /// </summary>
        public int DefinitionID;

        /// <summary>
        /// Display name to show on UI
        /// </summary>
        [FormerlySerializedAs("LocalisedName")]
        public LocalisedString LocalisedNameM;

        /// <summary>
        /// Display name to show on UI
        /// </summary>
        public LocalisedString LocalisedNameF;

        /// <summary>
        /// Non Atlased Icon (Legacy) - Prioritises IconReference when set.
        /// </summary>
        public Sprite Icon;

        /// <summary>
        /// Contains a reference to the icon sprite atlas
        /// </summary>
        public AssetReferenceAtlasedSprite IconReference;

        /// <summary>
        /// The explicit interface implementation keeps the interface property from clashing with
        /// the public field of the same name.
        /// </summary>
        int ILiteDefinition.DefinitionID { get { return DefinitionID; } set { DefinitionID = value; } }

        /// <summary>
        /// This compares against the full definition type rather than another lite definition.
        /// </summary>
        public bool Equals(StudentArchetypeDefinition definition)
        { return default; }
    }
}
