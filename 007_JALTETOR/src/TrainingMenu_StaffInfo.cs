/*
 * Shows a staff member's name, title, photo, rank and qualifications, plus at most two
 * qualification slot buttons. Init fills the panel, caps the slots at two and passes its two
 * callbacks to SetupQualificationButtons. That method gives learned qualifications the first slots
 * in order, hides buttons past the cap and turns the other open slots into free-slot buttons. The
 * public SelectButton later moves the selected or in-progress marker to a qualification's slot,
 * matching slots to learned qualifications by their order.
 */
using System;
using UnityEngine;
using BELLENO.Core.UI;

namespace JALTETOR
{
    public class TrainingMenu_StaffInfo : MonoBehaviour
    {
        [SerializeField] 
        private StaffPhotoUI _staffPhoto;
        [SerializeField] 
        private TMPro.TMP_Text _textName;
        [SerializeField] 
        private TMPro.TMP_Text _textTitle;
        [SerializeField] 
        private WidgetRankStars _widgetRankStars;
        [SerializeField] 
        private WidgetQualifications _widgetQualifications;
        [SerializeField] 
        private UIButton[] _slotButtons;
        /// <summary>
        /// Parallel to _slotButtons and _slotSelectedInProgress: Init walks this array's length and
        /// indexes the other two with the same index, so they need at least as many entries.
        /// </summary>
        [SerializeField] 
        private Transform[] _slotSelected;
        [SerializeField] 
        private Transform[] _slotSelectedInProgress;

        private StaffInstance _staff;
        private int _numSlots;
        private bool _hasFreeSlot;

        public void Init(StaffInstance staff, Action<QualificationDefinition> onSelectQualification, Action onSelectFreeSlot)
        {
            _staff = staff;
            _textName.text = staff.Definition.DisplayName;
            _textTitle.text = staff.Definition.GetHeadhuntingTitle();
            _staffPhoto.Init(staff);
            _staffPhoto.MapGraphic.SetEnabled(false);
            _widgetRankStars.SetCount(staff.Rank);
            _widgetQualifications.Init(staff);
            // At most two slots. For example, three buttons give two slots, and the third button
            // is hidden below.
            _numSlots = Math.Min(_slotButtons.Length, 2);
            _hasFreeSlot = _staff.NumQualifications < _numSlots;
            for (var index = 0; index < _slotSelected.Length; index++)
            {
                _slotSelected[index].gameObject.SetActive(false);
                _slotSelectedInProgress[index].gameObject.SetActive(false);
                _slotButtons[index].gameObject.SetActive(index < _numSlots);
                // Each button is linked to the next one as its next available button; the last
                // button gets no link.
                if (index + 1 < _slotButtons.Length)
                    _slotButtons[index].SetNextAvailableButton(_slotButtons[index + 1]);
            }

            SetupQualificationButtons(onSelectQualification, onSelectFreeSlot);
        }

        public void Cleanup()
        {
            _staffPhoto.Reset();
            _staffPhoto.MapGraphic.SetEnabled(false);
            _widgetRankStars.ClearStars();
        }
        
        private void SetupQualificationButtons(Action<QualificationDefinition> onSelectQualification, Action onSelectFreeSlot)
        {
            int index = 0;
            Roster<QualificationInstance> enumerator = _staff.LearnedQualifications.Enumerator;
            while (true)
            {
                int slotIndex;
                if (index < _slotButtons.Length)
                {
                    if (enumerator.MoveNext())
                    {
                        QualificationInstance current = enumerator.Current;
                        // Every slot holding a learned qualification starts with its selected
                        // marker on.
                        _slotSelected[index].gameObject.SetActive(true);
                        slotIndex = index;
                        index = slotIndex + 1;

                        int buttonIndex = slotIndex;
                        var qualificationDef = current.Def;
                        // buttonIndex and qualificationDef are captured per slot, so each listener
                        // reports its own slot and qualification.
                        _slotButtons[slotIndex].SetListener(delegate
                        {
                            // Clicks are ignored while this component is disabled.
                            if (!this.enabled)
                            {
                                return;
                            }

                            // Only the slot of the qualification in training shows as in
                            // progress; any other learned slot shows as selected.
                            this.SelectButton(buttonIndex, qualificationDef == _staff.Job?.Qualification);
                            onSelectQualification.Invoke(qualificationDef);
                        });
                        continue;
                    }

                    // Buttons past the slot cap that have no learned qualification are hidden.
                    if (index >= _numSlots)
                    {
                        _slotButtons[index].gameObject.SetActive(false);
                        ++index;
                        continue;
                    }

                    HubMenuListSortFilter? sortFilter = null;

                    // Open slots within the cap become untoggled free-slot buttons whose click
                    // calls onSelectFreeSlot, if one was given.
                    _slotButtons[index].SetIsToggled(sortFilter, false, onClick: delegate { onSelectFreeSlot?.Invoke(); });
                    ++index;
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Finds the qualification's position in the learned list, which matches the slot
        /// SetupQualificationButtons gave it, and marks that slot as in progress while the
        /// qualification is not yet earned. If it is not learned, index ends at the learned count.
        /// For example, with one learned qualification and two slots, slot 1's markers are cleared
        /// and slot 0 is left as it was.
        /// </summary>
        public void SelectButton(QualificationDefinition selectedQualification)
        {
            int index = 0;
            Roster<QualificationInstance> enumerator = _staff.LearnedQualifications.Enumerator;
            while (enumerator.MoveNext())
            {
                QualificationInstance current = enumerator.Current;
                if (current.Def == selectedQualification)
                {
                    int selectedIndex = index;
                    bool inProgress = !current.Qualified;
                    SelectButton(selectedIndex, inProgress);
                    return;
                }

                ++index;
            }

            if (index < _numSlots)
                _slotSelected[index].gameObject.SetActive(false);
            if (index < _numSlots)
                _slotSelectedInProgress[index].gameObject.SetActive(false);
        }

        /// <summary>
        /// Turns on one marker, selected or in progress, at the chosen slot and turns off every
        /// other. A slot at or past _numSlots leaves all markers off.
        /// </summary>
        private void SelectButton(int selectedButton, bool inProgress)
        {
            for (int index = 0; index < _numSlots; ++index)
            {
                _slotSelected[index].gameObject.SetActive(selectedButton == index && !inProgress);
                _slotSelectedInProgress[index].gameObject.SetActive(selectedButton == index && inProgress);
            }
        }

        /// <summary>
        /// index must lie within _slotButtons, or the array indexer throws.
        /// </summary>
        public UIButton GetButtonWithIndex(int index)
        {
            return _slotButtons[index];
        }

        /// <summary>
        /// Matches by position: widget i of the qualifications widget is paired with slot button i.
        /// Returns null when no widget matches.
        /// </summary>
        public UIButton GetButtonFromQualification(QualificationDefinition qualification)
        {
            for (var index = 0; index < _slotButtons.Length; index++)
            {
                var widgetQualification = _widgetQualifications.GetQualificationWidgets()[index];
                if (widgetQualification.Def == qualification)
                {
                    return _slotButtons[index];
                }
            }
            return null;
        }
    }
}
