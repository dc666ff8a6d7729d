/*
 * Shows the training state of a game item. It searches the staff for one whose current room equals
 * the item. If one is found, the widget shows that training's name, a percentage, a bar, the
 * qualification icon and the next scheduled timetable block. Otherwise it shows a localised "not
 * started" label. SetInProgress switches between the two groups of roots. Refresh re-runs Set with
 * the stored item, so Set must have been called first.
 */
using System;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR {
    public class WidgetTrainingItem : WidgetUpdate {

        #region Fields

        [SerializeField] private TMP_Text _textProjectName;
        [SerializeField] private TMP_Text _textTrainingProgress;
        [SerializeField] private WidgetBar _barProgress;
        [SerializeField] private Image _qualificationImage;
        [SerializeField] private UIButton _buttonStart;

        [SerializeField]
        private Transform[] _rootEmpty;

        [SerializeField] private Transform[] _rootInProgress;

        [SerializeField]
        private Color _colorNameRunning;
        [SerializeField] private Color _colorNameNotStarted;
        
        [SerializeField] private WidgetTrainingScheduled _widgetTrainingScheduled;
        private GameItemInstance _itemInstance;
        private ECTrainingInfo _trainingInfo;
        private StaffInstance _staffInstance;
        private Qualification _qualification;
        private bool _hasTrainingInfo;
        private bool _inProgressToggle;
        private SpriteAsyncOperationHandle _qualificationImageAsyncOperation;
        #endregion

        public override UINavigationFocus MainFocus => _buttonStart;
        private FormatDaysHelper _formatDaysHelper;

        #region Methods

        public void Set(GameItemInstance item) {
            _itemInstance = item;
            _hasTrainingInfo = TryGetTrainingInfo(_itemInstance, out _trainingInfo, out _staffInstance);
            SetInProgress(_hasTrainingInfo);
            if (_hasTrainingInfo) {
                // When the denominator is zero or negative, Set returns before any text is
                // written, so the labels keep what they showed before.
                if (_staffInstance.TrainingProgress.den <= 0) return;
                _textProjectName.text = _staffInstance.traineeResponse.CurrentTraining.name;
                _textProjectName.color = _colorNameRunning;
                // Math.Round uses round-half-to-even by default. A normalised 0.456 prints "46%",
                // while 0.125 gives 12.5, which prints "12%".
                _textTrainingProgress.text =
                    string.Format("{0}%", Math.Round(_staffInstance.TrainingProgress.Normalized * 100d));
                _barProgress.Set(_staffInstance.TrainingProgress.num, _staffInstance.TrainingProgress.den);

                // _qualification is never assigned in the shown code, so this load depends on it
                // being set elsewhere.
                _qualification.DisplayIcon.LoadAsset(_qualificationImage);

                // Looks up this staff member's next daily block from the current day and hour. A
                // null result leaves the scheduled widget untouched.
                var day = Sim.CalculateCurrentDay();
                var data = TimetableWidgetData.GetNextDailyBlockTimetableEntry(day,
                    Sim.GetHours(),
                    _staffInstance);

                if (data != null) {
                    // Replaces the entry's title with the training name and makes its click open
                    // the training menu for this staff member.
                    data.title = _staffInstance.traineeResponse.CurrentTraining.name;
                    data.onButtonClick = OnOpenTrainingMenu;

                    _widgetTrainingScheduled.Set(data);

                    HasScheduledTraining();

                    void HasScheduledTraining() {
                        foreach (var root in _rootInProgress)
                            root.gameObject.SetActive(true);
                    }
                    
                }

            } else {
                // The key ends in the upper-cased item type ID, so "room_a" looks up
                // "TRAINING_NOT_STARTED_ROOM_A".
                _textProjectName.text =
                    BELLENOLocalisation.Get("TRAINING_NOT_STARTED_" + _itemInstance.itemTypeID.ToUpper());
                _textProjectName.color = _colorNameNotStarted;
            }
            
        }

        /// <summary>
        /// Skips the update when the state is unchanged unless forced. Because _inProgressToggle
        /// starts false, a first call with false leaves the roots as they were in the inspector.
        /// </summary>
        private void SetInProgress(bool inProgress, bool force = false) {
            if (inProgress == _inProgressToggle && !force) return;

            _inProgressToggle = inProgress;

            foreach (var root in _rootInProgress) {
                root.gameObject.SetActive(inProgress);
            }

            foreach (var root in _rootEmpty) {
                root.gameObject.SetActive(!inProgress);
            }
        }

        private void OnOpenTrainingMenu() {
			UIManager.Instance.OpenMenu("STAFF/TRAINING/TRAINING_MENU/TITLE_TRAINING", _staffInstance, true);
		}

        /// <summary>
        /// Returns false when there is no staff registry to search.
        /// </summary>
        private bool TryGetTrainingInfo(out ECTrainingInfo trainingInfo, out StaffInstance staffInstance) {
            staffInstance = null;
            trainingInfo = default;

            if (StaffManager.Instance == null) return false;

            return TryGetTrainingInfo(_itemInstance, out trainingInfo, out staffInstance);
        }

        /// <summary>
        /// Returns the first staff member whose current room equals the item. It reads
        /// StaffManager.Instance directly, so the manager must exist. On a miss, staffInstance
        /// holds the last staff member examined, or null if the list is empty.
        /// </summary>
        private static bool TryGetTrainingInfo(GameItemInstance item, out ECTrainingInfo trainingInfo,
            out StaffInstance staffInstance) {
            trainingInfo = default;
            staffInstance = null;
            foreach (var staff in StaffManager.Instance.StaffInstances) {
                staffInstance = staff;
                if (!Equals(staff.GetCurrentRoom(), item)) continue;
                trainingInfo = staffInstance.trainingInfo;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Forcing ensures the empty roots are shown even if the toggle was already false.
        /// </summary>
        private void OnStaffTrainingComplete(CharacterEvents.Staff.TrainingComplete gameEvent) {
            SetInProgress(false, true);
        }

        #endregion


        #region Lifecycle

        public override void Destroy() {
            _qualificationImageAsyncOperation.Release();
            _formatDaysHelper = null;
            base.Destroy();
        }

        /// <summary>
        /// The icon load inside Set keeps no handle, and this is the only place
        /// _qualificationImageAsyncOperation is assigned. A sprite that has already loaded is
        /// reused; otherwise a new load starts and its handle is stored.
        /// </summary>
        public override void Refresh() {
            Set(_itemInstance);
            if (_qualificationImageAsyncOperation.Sprite != null)
                _qualificationImage.sprite = _qualificationImageAsyncOperation.Sprite;
            else
                _qualificationImageAsyncOperation = _qualification.DisplayIcon.LoadAsset(_qualificationImage);
        }

		#endregion
	}
}
