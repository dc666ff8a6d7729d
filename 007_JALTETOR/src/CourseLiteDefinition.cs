/*
 * Stores the lightweight serialised data for a course definition: its identifier, localised name,
 * cap on marketing applicants and icon references.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR
{
    public class CourseLiteDefinition : ScriptableObjectWithID, IEquatable<CourseDefinition>, ILiteDefinition
    {
        public int DefinitionID;

        public LocalisedString LocalisedName;

        public int MaxMarketingApplicants;

        public AssetReferenceAtlasedSprite IconReference;

        /// <summary>
        /// FormerlySerializedAs lets values saved under the old field name
        /// SingleColourIconReference load into this field.
        /// </summary>
        [FormerlySerializedAs("SingleColourIconReference")] public AssetReferenceAtlasedSprite SingleColourIcon;

        public Sprite Icon;

        public string DisplayName
        {
            get { return null; }
        }

        /// <summary>
        /// Matches only when the given definition's LiteDefinition is this exact object; a null
        /// definition yields false.
        /// </summary>
        public bool Equals(CourseDefinition definition) =>
            definition is not null && definition.LiteDefinition == this;

        int ILiteDefinition.DefinitionID
        {
            get { return 0; }
            set { }
        }
    }
}
