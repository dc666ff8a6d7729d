using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A tab button shown as an icon with a tooltip; the inbox uses a row of them as filters.
    /// </summary>
    public class IconAndTooltipTab : MonoBehaviour
    {
        [SerializeField]
        private GameObject _selectedRoot;

        public bool IsSelected { get; private set; }

        public void SetSelected(bool selected)
        {
            IsSelected = selected;
            if (_selectedRoot != null)
                _selectedRoot.SetActive(selected);
        }
    }
}
