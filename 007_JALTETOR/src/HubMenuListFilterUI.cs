using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Sits on a hub menu's filter tab and holds the sort filter that the tab selects.
    /// </summary>
    public class HubMenuListFilterUI : MonoBehaviour
    {
        [SerializeField] private HubMenuListSortFilter _sortFilter;

        public HubMenuListSortFilter SortFilter => _sortFilter;
    }
}
