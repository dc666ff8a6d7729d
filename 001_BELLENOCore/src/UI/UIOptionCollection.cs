/*
 * Treats a group of UIButtons as one set of options. Clicking a button routes through
 * SelectOption, which tells every button whether it is the chosen one and reports the chosen index
 * through OnOptionSelected. Start wires a click listener on each listed button and makes the first
 * pick, and AddButton wires buttons added later. A _controlledByCode flag, set by a silent
 * selection, makes SelectOption return at once while it is true, clicks included.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.UI
{
    public class UIOptionCollection : MonoBehaviour
    {
        [SerializeField]
        private List<UIButton> _buttonList = new List<UIButton>();
        [SerializeField]
        private bool _controlledByCode;
        /// <summary>
        /// When false, a click that would switch the chosen button off is undone instead.
        /// </summary>
        [SerializeField]
        private bool _allowNoSelection;
        [SerializeField]
        private UIButton _selectedButtonOnAwake;
        public Action<int> OnOptionSelected;
        private UIButton _currentSelected;
        public UIButton CurrentSelected { get { return _currentSelected; } }

        private void Start()
        {
            int index = 0;
            while (index < this._buttonList.Count)
            {
                UIButton button = this._buttonList[index];
                // Each loop pass declares its own button variable, so every listener captures the
                // button of its own pass.
                button.onClick.AddListener(delegate ()
                {
                    this.SelectOption(button, false, false);
                });
                index++;
            }
            // With no start button set, the first entry is picked; a start button that is set is
            // picked instead, whether or not it is in the list.
            if (this._buttonList.Count > 0 && this._selectedButtonOnAwake == null)
            {
                this.SelectOption(this._buttonList[0], false, false);
            }
            if (this._selectedButtonOnAwake != null)
            {
                this.SelectOption(this._selectedButtonOnAwake, false, false);
            }
        }

        /// <summary>
        /// Makes every button of the collection interactable again.
        /// </summary>
        public void ReEnableOptions()
        {
            foreach (UIButton button in _buttonList)
            {
                if (button != null)
                    button.interactable = true;
            }
        }

        public void AddButton(UIButton button)
        {
            int index = 0;
            // Linear scan for the button; if it is found, index stays below Count and the method
            // returns, so this method never lists or wires a button twice.
            while (index < this._buttonList.Count && this._buttonList[index] != button)
            {
                index++;
            }
            if (index < this._buttonList.Count)
            {
                return;
            }
            this._buttonList.Add(button);
            button.onClick.AddListener(delegate ()
            {
                this.SelectOption(button, false, false);
            });
        }

        public void SelectOption(int index)
        {
            this.SelectOption(this._buttonList[index], false, false);
        }

        public void SelectOptionSilently(int index)
        {
            // retainLockedState is true here, so the _controlledByCode lock stays as it was even
            // though silent is true.
            this.SelectOption(this._buttonList[index], true, true);
        }

        public void SelectOption(UIButton selectedButton, bool silent = false, bool retainLockedState = false)
        {
            if (this._controlledByCode)
            {
                return;
            }
            UIButton uibutton = null;
            // A button that is not on counts as no selection.
            if (selectedButton.isOn)
            {
                uibutton = selectedButton;
            }
            // Switching the button back on undoes the click, and nothing else changes or is
            // reported.
            if (!this._allowNoSelection && uibutton == null)
            {
                UIButton button = selectedButton;
                if (button != null)
                {
                    button.isOn = true;
                }
                return;
            }
            for (int index = 0; index < this._buttonList.Count; ++index)
            {
                UIButton button = this._buttonList[index];
                if(button != null)
                {
                    // Each button receives itself if it is the chosen one and null otherwise.
                    button.OnSelectionChange(selectedButton == null ? null : (selectedButton == button ? button : null));
                    if (button == uibutton && button == selectedButton)
                    {
                        this._currentSelected = button;
                        // The event fires for silent selections too; silent only decides the lock
                        // below.
                        this.OnOptionSelected?.Invoke(this._buttonList.IndexOf(this._currentSelected));
                        if (!retainLockedState)
                        {
                            // silent true with retainLockedState false sets the lock, after which
                            // clicks and index selections are ignored.
                            this._controlledByCode = silent;
                        }
                    }
                }
            }
        }
    }
}
