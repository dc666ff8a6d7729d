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
    }
}
