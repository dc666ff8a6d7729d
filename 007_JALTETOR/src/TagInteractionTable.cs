using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The interactions an item or character offers, by tag. An upgrade's table names the table it
    /// extends as its source.
    /// </summary>
    public class TagInteractionTable : MonoBehaviour
    {
        /// <summary> The table this one extends, or null for a base table. </summary>
        public TagInteractionTable Source;

        /// <summary> The name the table is looked up and logged by. </summary>
        public string InternalName;

        /// <summary> Child interactions whose locators are parented to the item holding the table. </summary>
        public List<EDBItemInstanceChildInteractions> ItemParentLinkInteractions = new List<EDBItemInstanceChildInteractions>();

        /// <summary> The door-link interactions' locators, as sub-assets of the table. </summary>
        public LocatorReferenceList DoorLinkInteractions = new LocatorReferenceList();

        public sealed class LocatorReferenceList
        {
            public List<InteractionLocatorReference> ListSubAssets = new List<InteractionLocatorReference>();
        }
    }
}
