using I2.Loc;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    public partial class TrainingMenu_QualificationInspector : MonoBehaviour
    {
        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private GameObject _inspectorObject;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private TMP_Text _textName;

        [SerializeField]
        private TMP_Text _textLevel;

        [SerializeField]
        private TMP_Text _textDescription;

        [SerializeField]
        private PelteNiaLayoutGroup _descriptionLayoutGroup;

        [SerializeField]
        private TMP_Text _textFlavorText;

        [SerializeField]
        private WidgetCourseRequirement[] _courseRequirements;

        [SerializeField]
        private TMP_Text _textEstimatedTime;

        [SerializeField]
        private TMP_Text _textTrainedCount;

        [SerializeField]
        private TMP_Text _textTrainingFee;

        [SerializeField]
        private Image _imageTrainingFee;

        [SerializeField]
        private Color _trainingFeeAffordColour;

        [SerializeField]
        private Color _trainingFeeCantAffordColour;

        [SerializeField]
        private UIButton _buttonStart;

        [SerializeField]
        private UIButton _buttonHide;

        [SerializeField]
        private PingComponent _buttonStartPing;

        [SerializeField]
        private GameObject _rootErrorMessage;

        [SerializeField]
        private TMP_Text _textErrorMessage;

        private TrainingMenu _parentMenu;

        private StaffInstance _currentStaffInstance;

        private QualificationDefinition _currentQualification;

        private StaffTrainingDefinition _currentTrainingDefinition;

        private CourseConfig _currentCourse;

        /// <summary>
        /// Callback given to Setup, invoked after study begins in OnStartClicked.
        /// </summary>
        private Action _onStartClicked;

        /// <summary>
        /// True while a swap between two qualifications is in progress; OnHideComplete keeps the
        /// object active while it is set, and the next SetQualificationData clears it.
        /// </summary>
        private bool _swapping;

        /// <summary>
        /// True from opening until Hide, HideInstant or Cleanup; a swap leaves it set.
        /// </summary>
        private bool _shown;

        /// <summary>
        /// Animator parameter hashes computed once for the Show, Hide and Swap triggers.
        /// </summary>
        private static readonly int ShowParam = Animator.StringToHash("Show");

        private static readonly int HideParam = Animator.StringToHash("Hide");

        private static readonly int SwapParam = Animator.StringToHash("Swap");

        public Action OnClosed;

        /// <summary>
        /// Its Sprite is copied into _icon when the inspector opens, and Cleanup releases it.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        public bool IsOpen => _shown;

        public UINavigationFocus NavigationFocus => _buttonStart;

        private InputActions.HUDActions _actions;

        /// <summary> The input actions that take focus while the inspector is focused. </summary>
        public InputActions.HUDActions Actions => _actions ??= new InputActions.HUDActions();

        public bool HasFocus { get; set; }

        /// <summary> Destroys this panel's GameObject (the training menu does it when it is destroyed). </summary>
        public void Destroy() => UnityEngine.Object.Destroy(gameObject);

        /// <summary> The staff member whose qualification is shown. </summary>
        public StaffInstance Staff => _currentStaffInstance;

        /// <summary> The qualification shown. </summary>
        public QualificationDefinition Qualification => _currentQualification;

        /// <summary> Closes at once, without the hide animation. </summary>
        public void HideInstant()
        {
            _shown = false;
            _swapping = false;
            UnregisterEvents();
            // Because _swapping is cleared too, no pending swap keeps the object alive.
            _inspectorObject.SetActive(false);
        }

        public void UpdateInput()
        {
        }

        /// <summary> Redraws the pages from the current staff and qualification. </summary>
        public void UpdatePages()
        {
            // Needs both a staff member and a qualification from SetQualificationData; until then
            // it does nothing.
            if (_currentStaffInstance != null && _currentQualification != null)
                RefreshVisuals();
        }

        /// <summary>
        /// Runs before the first SetQualificationData: it stores the start callback and leaves the
        /// inspector closed with its object inactive.
        /// </summary>
        public void Setup(TrainingMenu parentMenu, Action onStartTrainingClicked)
        {
            _parentMenu = parentMenu;
            _onStartClicked = onStartTrainingClicked;
            _shown = false;
            _inspectorObject.SetActive(false);
        }

        /// <summary>
        /// Picks one of three cases from the current state, then always stores and draws the new
        /// data. Selecting A opens the inspector with Show; selecting B while it is open starts a
        /// Swap with the Select sound; the next call during that swap ends it and clears any
        /// pending Hide trigger.
        /// </summary>
        public void SetQualificationData(StaffInstance staff, QualificationDefinition qualificationDefinition)
        {
            try
            {
                if (!_inspectorObject.activeSelf && !_swapping)
                {
                    _inspectorObject.SetActive(true);
                    _icon.sprite = _iconOperationHandle.Sprite;
                    _animator.SetTrigger(ShowParam);
                    RegisterEvents();
                    _shown = true;
                }
                else if (_swapping)
                {
                    _swapping = false;
                    _animator.ResetTrigger(HideParam);
                }
                else
                {
                    _animator.SetTrigger(SwapParam);
                    _swapping = true;
                    UnregisterEvents();
                    global::UIEvents.CallAction(EventMessageType.SFX, "Select");
                }
                _currentStaffInstance = staff;
                _currentQualification = qualificationDefinition;
                RefreshVisuals();
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
        }

        /// <summary>
        /// The object stays active here; only OnHideComplete or HideInstant deactivates it.
        /// </summary>
        public void Hide()
        {
            _shown = false;
            _animator.SetTrigger(HideParam);
            UnregisterEvents();
        }

        public void Cleanup()
        {
            _shown = false;
            UnregisterEvents();
            // Releases the icon handle whose sprite is used when opening.
            _iconOperationHandle.Release();
        }

        /// <summary>
        /// While a swap is in progress, the object stays active.
        /// </summary>
        private void OnHideComplete()
        {
            if (!_swapping)
            {
                _inspectorObject.SetActive(false);
            }
        }

        private void RefreshVisuals()
        {
            try
            {
                // The training path depends on the staff member's qualification group and is kept
                // in _currentTrainingDefinition.
                StaffTrainingDefinition trainingPathData = _currentQualification.GetTrainingPathData(_currentStaffInstance.QualificationGroup);
                _currentTrainingDefinition = trainingPathData;
                string nameText = "";
                // The name and level keys are translated, joined with a space and upper-cased, so
                // Basic and Level 2 give BASIC LEVEL 2.
                nameText += (I2.Loc.LocalizationManager.GetTranslation(_currentQualification.NameKey) + " " + I2.Loc.LocalizationManager.GetTranslation(_currentQualification.LevelKey)).ToUpper();
                _textName.DOText("inspectorStaffInstance", nameText, false, forceNoLocale: false, rich: false);
                string flavorText = _currentQualification.GetFlavorText();
                // Changes only when the new text differs and is non-empty, so an empty result
                // keeps the old text. The first text is set directly and later ones go through
                // DOText.
                if (_textFlavorText.text != flavorText && !flavorText.IsNullOrEmpty())
                {
                    if (_textFlavorText.text.IsNullOrEmpty())
                    {
                        _textFlavorText.text = flavorText;
                    }
                    else
                    {
                        _textFlavorText.DOText("inspectorFlavorText", flavorText);
                    }
                }
                string modifierDescription = _currentQualification.GetModifierDescription();
                // The description is shown exactly when the modifier text is non-empty, and the
                // layout group is marked dirty only when that visibility flips.
                if (_textDescription.gameObject.activeSelf != !modifierDescription.IsNullOrEmpty())
                {
                    _textDescription.gameObject.SetActive(!modifierDescription.IsNullOrEmpty());
                    _descriptionLayoutGroup.MarkDirty();
                }
                if (_textDescription.text != modifierDescription && !modifierDescription.IsNullOrEmpty())
                {
                    if (_textDescription.text.IsNullOrEmpty())
                    {
                        _textDescription.text = modifierDescription;
                    }
                    else
                    {
                        _textDescription.DOText("inspectorModifierDescription", modifierDescription, false, forceNoLocale: false, rich: false);
                    }
                }
                int currentLevel = QualificationDefinition.GetQualificationLevel(_currentStaffInstance, _currentQualification);
                // The last argument is the staff member's own CanTrain result, which also picks
                // between the already-known and learning messages.
                bool canTrain = SetCourseRequirements(CampusUtilities.CurrentCampusState, QualificationDefinition.GetTrainingLevelOf(_currentQualification), currentLevel, _currentStaffInstance.CanTrain());
                SetStartButtonEnabled(canTrain);
                // Reads 1/1 if the staff member holds the qualification, else 0/1.
                _textTrainedCount.DOText("inspectorTrainedCount", _currentStaffInstance.Qualifications.Contains(_currentQualification) ? "1/1" : "0/1", false, forceNoLocale: false, rich: false);
                _textTrainingFee.DOText("inspectorTrainingFee", trainingPathData.StudyCost.ToString(), false, forceNoLocale: false, rich: false);
                // The colour uses the study cost cast to int and is assigned only when it changes.
                Color color = (ContextCache.OnlinePlayerSave.Campus.CanAfford((int)trainingPathData.StudyCost) ? _trainingFeeAffordColour : _trainingFeeCantAffordColour);
                if (_imageTrainingFee.color != color)
                {
                    _imageTrainingFee.color = color;
                }
                _textTrainedCount.text = (_currentStaffInstance.Qualifications.Contains(_currentQualification) ? "1/1" : "0/1");
                _textTrainingFee.text = trainingPathData.StudyCost.ToString();
                // A conflict overrides canTrain, replacing any message and hiding the button. With
                // neither a conflict nor canTrain, the message set by SetCourseRequirements stays.
                bool isConflicting = CampusUtilities.IsCourseConflicting(_currentQualification, trainingPathData, out var conflictingCoursePath);
                if (isConflicting)
                {
                    SetErrorMessage(LocaleKeys.ERROR_MENUS_TRAINING_INFO_ALREADY_LEARNING.TranslateWithParams(conflictingCoursePath.DisplayName));
                    _buttonStart.gameObject.SetActive(value: false);
                }
                else if (canTrain)
                {
                    _rootErrorMessage.SetActive(value: false);
                    _buttonStart.gameObject.SetActive(value: true);
                }
                // The listener reads the current fields when clicked, so it acts on whichever
                // staff and qualification are shown at that moment.
                _buttonStart.SetListener(delegate
                {
                    OnStartClicked(_currentStaffInstance, _currentQualification);
                });
                // In SceneMenuGame the start button is always hidden, whatever the checks found.
                if (ContextCache.CurrentScene == SceneId.SceneMenuGame)
                {
                    _buttonStart.gameObject.SetActive(value: false);
                }
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
        }

        private void RegisterEvents()
        {
        }

        private void UnregisterEvents()
        {
        }

        /// <summary>
        /// Checks in this order: level already reached, staff-specific error, not yet met, campus
        /// ended. Each one sets the error message and returns false. Otherwise it returns true only
        /// when requirement widgets exist and no requirement is left over.
        /// </summary>
        private bool SetCourseRequirements(CampusState campusState, int trainingLevel, int currentLevel, bool canTrain)
        {
            // Works on a copy, so removing matched requirements leaves the definition's list
            // intact.
            List<InspectorRequirement> requirements = new List<InspectorRequirement>(_currentQualification.Requirements);
            string name = _currentQualification.Name.GetLocalisedString();
            int longestDays = 0;
            int longestSubjects = 0;
            if (currentLevel >= trainingLevel)
            {
                // Uses the already-known wording when canTrain is true and the learning wording
                // otherwise.
                SetErrorMessage((canTrain ? LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_ALREADYKNOWN : LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_LEARNING).TranslateWithParams(name));
                return false;
            }
            if (_currentStaffInstance.CanGainQualification(_currentQualification) is string error)
            {
                SetErrorMessage(error);
                return false;
            }
            // Hired staff use their own HasMet flag, while others are looked up in the campus
            // save.
            if (_currentStaffInstance.HasBeenHired() ? (!_currentStaffInstance.HasMet) : (!ContextCache.OnlinePlayerSave.Campus.HasMet(_currentStaffInstance)))
            {
                SetErrorMessage(LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_HASNTMET.Translate());
                return false;
            }
            // Only a positive static estimate lets the dry-run study attempt, with errors hidden,
            // supply course days.
            if (QualificationDefinition.EstimatedTimeTrainingDays > 0)
            {
                longestDays = Mathf.Max(longestDays, _currentStaffInstance.TryBeginStudyingQualification(_currentQualification, displayErrors: false).CourseDays);
            }
            // Blocks while the campus is in Corruption on a week's Friday night once the weekly
            // time matches the end of bed time.
            if (campusState == CampusState.Corruption && ContextCache.OnlinePlayerSave.Story.IsWeekFridayNight() && TimeOfDayExtensions.IsWeeklyTime(ContextCache.OnlinePlayerSave.WeeklyTimeOfDay, TimeOfDayJobs.BedTime.EndTime))
            {
                SetErrorMessage(LocaleKeys.ERROR_CAMPUS_HAS_ENDED.Translate());
                return false;
            }
            // Each widget consumes the first remaining requirement, so afterwards Count is
            // requirements minus widgets, but never below zero. With 3 requirements and 2 widgets
            // one is left; with 2 and 3 none are.
            InspectorRequirement sheetListItem = (requirements.Any() ? requirements.First() : null);
            if (sheetListItem != null)
            {
                for (int i = 0; i < _courseRequirements.Length; i++)
                {
                    WidgetCourseRequirement requirement = _courseRequirements[i];
                    // A true result raises longestSubjects to the TrainingDays of
                    // SheetExtensions.GetQualification(), or to 1 when that returns null.
                    if (SetRequirementData(requirement, QualificationDefinition.GetTrainingLevelOf(_currentQualification), currentLevel, canTrain, isCourseQualification: true))
                    {
                        longestSubjects = Mathf.Max(longestSubjects, SheetExtensions.GetQualification() != null ? SheetExtensions.GetQualification().TrainingDays : 1);
                    }
                    if (sheetListItem != null)
                    {
                        requirements.Remove(sheetListItem);
                        sheetListItem = ((requirements.Count > 0) ? requirements.First() : null);
                    }
                }
            }
            // Leftovers show the missing-requirements error and hide the button without returning
            // early, so the estimate is still written and the final check returns false.
            if (requirements.Count > 0)
            {
                foreach (InspectorRequirement remainingRequirement in requirements)
                {
                    longestSubjects = Mathf.Max(longestSubjects, SheetExtensions.GetQualification() != null ? SheetExtensions.GetQualification().TrainingDays : 1);
                }
                _textErrorMessage.text = string.Format(LocaleKeys.ERROR_TRAINING_REQUIREMENTS_MISSING.Translate(), name);
                _rootErrorMessage.SetActive(value: true);
                SetStartButtonEnabled(buttonEnabled: false);
            }
            // A positive day count wins: longestDays 0 with longestSubjects 2 shows the subjects
            // text with 2, while longestDays 5 shows the days text with 5. Every earlier return
            // skips this line and leaves the previous estimate.
            _textEstimatedTime.text = ((longestDays <= 0) ? Localize.TranslateWithParams("MENUS_TRAINING_INFO_ESTIMATETIME_SUBJECTS", longestSubjects) : Localize.TranslateWithParams("MENUS_TRAINING_INFO_ESTIMATETIME", longestDays));
            // With no requirement widgets this is false even when the qualification has no
            // requirements.
            return _courseRequirements.Length != 0 && requirements.Count == 0;
        }

        private void SetStartButtonEnabled(bool buttonEnabled)
        {
            _buttonStart.gameObject.SetActive(buttonEnabled);
        }

        /// <summary>
        /// Shows the text and hides the start button; only RefreshVisuals hides the root again,
        /// when training is possible.
        /// </summary>
        private void SetErrorMessage(string error)
        {
            _textErrorMessage.text = error;
            _rootErrorMessage.SetActive(value: true);
            SetStartButtonEnabled(buttonEnabled: false);
        }

        /// <summary>
        /// Same unlock and rigour modifier steps as the condensed panel, but this always begins
        /// study with the qualification and then calls the Setup callback if one was given.
        /// </summary>
        private void OnStartClicked(StaffInstance staff, QualificationDefinition qualificationDefinition)
        {
            ContextCache.OnlinePlayerSave.SaveQualificationNowUnlocked(qualificationDefinition.ID);
            var allWorlds = ContextCache.EntityManager.GetAllWorlds();
            foreach (Unity.Entities.World world in allWorlds)
            {
                if (world.Name == "StaffSimSystem")
                {
                    world.EntityManager.AddComponentData(ContextCache.EntityManager.UniversalQuery.GetSingleton<UniversalComponents.StaffSim>().Entity, new RigourDurationModifier
                    {
                        Duration = 30f
                    });
                    break;
                }
            }
            staff.BeginStudying(qualificationDefinition);
            _onStartClicked?.Invoke();
        }
    }
}
