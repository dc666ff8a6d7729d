using System;
using I2.Loc;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Lightweight club reference that holds the name and icons; it is linked to the full
    /// definition by ID.
    /// </summary>
    public class ClubLiteDefinition : ScriptableObjectWithID, IEquatable<ClubDefinition>, ILiteDefinition
    {
        public int DefinitionID;
        int ILiteDefinition.DefinitionID
        {
            get { return DefinitionID; }
            set { DefinitionID = value; }
        }
        public LocalisedString LocalisedName;
        public string DisplayName => LocalisedName.ToString();
        /// <summary>
        /// This is the icon used for the club in clubs and room refs, under the new icon system these should be specified
        /// by the configurator, but for old prefabs and test scenes these don't exist so this is a fall back
        /// </summary>
        public Sprite Icon;
        /// <summary>
        /// The atlased icon; the Sprite above is a fallback for prefabs and test scenes that lack
        /// it.
        /// </summary>
        public AssetReferenceAtlasedSprite IconReference;

        public bool Equals(ClubDefinition other)
        {
            // Two club assets match when the full definition's ID equals this DefinitionID.
            return other != null && other.ID == DefinitionID;
        }
    }
}
