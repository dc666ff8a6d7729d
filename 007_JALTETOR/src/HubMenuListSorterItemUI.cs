/*
 * One row in the sort panel: it shows a sorter's name and icon, shows its active state as the
 * button's on state, and runs the click action the panel supplies; the panel makes rows from a
 * prefab and calls Set and RegisterFocusListener.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using BELLENO.Core.UI;

namespace JALTETOR
{
    public class HubMenuListSorterItemUI : UINavigationFocus
    {
        [SerializeField] private TMP_Text _textName;
        [SerializeField] private Image _spriteIcon;
        [SerializeField] private UIButton _button;

        public ItemListSorter Sorter{ get; private set; }

        private HubMenuListSortFilterUI _focusListener;

        /// <summary>
        /// The panel the row belongs to.
        /// </summary>
        public void RegisterFocusListener(HubMenuListSortFilterUI focusListener)
        {
            _focusListener = focusListener;
        }

        /// <summary>
        /// Sorter is stored first because the label and icon are read back from it.
        /// </summary>
        public void Set( ItemListSorter sorter, bool active, Action onClickAction )
        {
            Sorter = sorter;

            SetActiveState( active );

            _textName.text = Sorter.NiceName;
            _spriteIcon.sprite = Sorter.Icon;

            _button.SetListener( onClickAction );
        }

        public void SetActiveState( bool active )
        {
            _button.isOn = active;
        }

        /// <summary>
        /// Pressing only takes focus; the toggle runs through the button's click action.
        /// </summary>
        public override void PrimaryPress()
        {
            SetFocus();
        }
    }
}
