using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Ground checks for placing items and links.
    /// </summary>
    public static class ItemSearch_Ground
    {
        /// <summary>
        /// Whether the point is usable ground for the search: a search is made and the height is
        /// a real number.
        /// </summary>
        public static void IsValidHeightGroundPos_RatOptional(Vector3 point, GroundSearchType searchType, out bool isValid)
        {
            isValid = searchType != GroundSearchType.GROUND_SEARCH_NONE && !float.IsNaN(point.y) && !float.IsInfinity(point.y);
        }
    }
}
