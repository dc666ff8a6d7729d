/*
 * Fills a condensed qualification info panel for one staff member and one qualification, and
 * starts training when its start button is pressed. Set draws only while the CanvasGroup is fully
 * opaque. It fills the name, icon, title and modifier texts, then checks four blocking reasons in
 * a fixed order. If one applies, it shows a single locked message and hides the start button;
 * otherwise it fills salary, time and fee, sets up the ping and wires the button to
 * OnStartClicked. OnStartClicked saves the qualification as unlocked, adds a rigour duration
 * modifier in the staff simulation world and begins study, while the three formatting helpers
 * belong to this component and are cleared in OnDestroy.
 */
using System;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    public class TrainingMenu_QualificationInfo_Condensed : MonoBehaviour
    {
        [SerializeField]
        private CanvasGroup _canvasGroup;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private TMP_Text _textLevel;

        [SerializeField]
        private TMP_Text _textNameAndLevel;

        [SerializeField]
        private TMP_Text _textModifiers;

        [SerializeField]
        private Transform _rootJobTitleArrow;

        [SerializeField]
        private TMP_Text _textNewJobTitle;

        [SerializeField]
        private float _alphaNoTitleChange;

        [SerializeField]
        private WidgetRankStars _widgetRankStars;

        [SerializeField]
        private TMP_Text _textSalaryDemand;

        [SerializeField]
        private WidgetSalary _widgetSalary;

        [SerializeField]
        private TMP_Text _textEstimatedTime;

        [SerializeField]
        private TMP_Text _textTrainingFee;

        /// <summary>
        /// Shown for the first blocking reason Set finds, with the estimated time row and start
        /// button hidden.
        /// </summary>
        [SerializeField]
        private Message _messageLocked;

        /// <summary>
        /// Shown when the qualification's course conflicts with one the staff member is already
        /// learning.
        /// </summary>
        [SerializeField]
        private Message _messageError1;

        /// <summary>
        /// Shown while the campus state is Corruption, with only its root visible because Set
        /// passes neither icon nor text.
        /// </summary>
        [SerializeField]
        private Message _messageError2;

        [SerializeField]
        private UIButton _buttonStart;

        [SerializeField]
        private PingComponent _pingComponent;

        [SerializeField]
        private Transform _rootMaxLevelReached;

        [SerializeField]
        private TMP_Text _textMaxLevelReached;

        /// <summary>
        /// Its Sprite is copied into _icon on every Set that draws.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        /// <summary>
        /// Each helper feeds one text, and all three are cleared in OnDestroy.
        /// </summary>
        private FormatDaysHelper _estimatedTimeHelper = new FormatDaysHelper("d");

        private FormatCurrencyHelper _salaryDemandHelper = new FormatCurrencyHelper();

        private FormatCurrencyHelper _trainingFeeHelper = new FormatCurrencyHelper();

        /// <summary>
        /// Showing sets alpha to 1 and blocks raycasts; hiding sets alpha to 0 and lets clicks
        /// through. Set reads this alpha, so after Visible = false it draws nothing until Visible
        /// is true again.
        /// </summary>
        public bool Visible
        {
            set
            {
                _canvasGroup.alpha = (value ? 1f : 0f);
                _canvasGroup.blocksRaycasts = value;
            }
        }

        /// <summary>
        /// Changes input blocking without touching alpha, so the panel can stay visible while
        /// ignoring clicks.
        /// </summary>
        public bool BlockRaycasts
        {
            set
            {
                _canvasGroup.blocksRaycasts = value;
            }
        }

        /// <summary> The qualification role whose page this is; compared with the role's number. </summary>
        [SerializeField]
        private int _pageRole;

        public int PageRole => _pageRole;

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        private StaffInstance _pageStaff;

        /// <summary> The staff member the page is shown for. </summary>
        public void Init(StaffInstance staff)
        {
            _pageStaff = staff;
        }

        /// <summary>
        /// Drops the staff reference stored by Init.
        /// </summary>
        public void Cleanup()
        {
            _pageStaff = null;
        }

        /// <summary>
        /// Expects non-null staff and qualificationDefinition; any exception, a null reference
        /// included, is caught and logged, which can leave the panel partly updated.
        /// </summary>
        public void Set(StaffInstance staff, QualificationDefinition qualificationDefinition)
        {
            try
            {
                // A panel below full alpha, for example after Visible = false, is left untouched,
                // so callers make it visible before calling Set.
                if (_canvasGroup.alpha < 1f)
                {
                    return;
                }
                Visible = true;
                string honorific = I2.Loc.LocalizationManager.GetTranslation(staff.Culture.HonorificKey);
                string formalName = I2.Loc.LocalizationManager.GetTranslation(staff.Culture.FormalNameKey);
                _textNameAndLevel.text = honorific + " " + formalName;
                _icon.sprite = _iconOperationHandle.Sprite;
                _textLevel.text = I2.Loc.LocalizationManager.GetTranslation(qualificationDefinition.NameKey);
                _textModifiers.text = qualificationDefinition.GetModifierDescription();
                // When this boss-challenge result is true, currentWeek becomes int.MaxValue, so
                // the week check below can never fail.
                bool bossChallengeAvailable = CampusUtilities.CanTackleBossChallenge(0, bossChallenge: false, checkOnShift: false, checkBossRoundReward: false, checkDateChecksOut: false);
                int currentWeek = (bossChallengeAvailable ? int.MaxValue : ContextCache.OnlinePlayerSave.Story.CurrentFestivalWeek);
                int nextLevel = qualificationDefinition.Level + 1;
                int trainingLevel = QualificationDefinition.GetTrainingLevelOf(qualificationDefinition);
                // The total is the campus speech quality plus its ribbon value.
                int speechQuality = ContextCache.OnlinePlayerSave.Campus.GetSpeechQuality() + ContextCache.OnlinePlayerSave.Campus.GetSpeechQualityRibbon();
                bool wrongWeek = currentWeek < qualificationDefinition.LevelReq;
                // The threshold is 1.5 times LevelReq: with LevelReq 10, a total of 14 fails and
                // 15 passes.
                bool wrongStats = speechQuality < qualificationDefinition.LevelReq * 1.5f;
                // Blocks only when the definition hides training behind an interview and a boss
                // challenge is available.
                bool squareZeroResult = qualificationDefinition.HidesTrainingBehindInterview && bossChallengeAvailable;
                // True once the staff member's level in this qualification has reached its
                // training level.
                bool alreadyKnown = QualificationDefinition.GetQualificationLevel(staff, qualificationDefinition) >= trainingLevel;
                // A notebook competition hides the fee row, but when training is possible the fee
                // text is still filled from the contest fee further down.
                if (ContextCache.NotebookCompetition != null)
                {
                    _textTrainingFee.transform.parent.gameObject.SetActive(value: false);
                }
                else
                {
                    _textTrainingFee.transform.parent.gameObject.SetActive(value: true);
                }
                // The messages of an earlier call are hidden first, so only this call's reasons show.
                _messageLocked.Root.gameObject.SetActive(value: false);
                _messageError1.Root.gameObject.SetActive(value: false);
                _messageError2.Root.gameObject.SetActive(value: false);
                // Any one reason blocks training, and the single locked message is chosen in the
                // order week, stats, square zero, then already known.
                if (wrongWeek || wrongStats || squareZeroResult || alreadyKnown)
                {
                    _textEstimatedTime.transform.parent.gameObject.SetActive(value: false);
                    if (wrongWeek)
                    {
                        SetMessage(_messageLocked, null, LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_WRONGWEEK.TranslateWithParams(ContextCache.OnlinePlayerSave.Festival.GetWeekNiceNameOfLevel(qualificationDefinition.LevelReq)));
                    }
                    else if (wrongStats)
                    {
                        // The required value is rounded up and padded to three digits: LevelReq 3
                        // gives 4.5, shown as 005 beside the current total.
                        SetMessage(_messageLocked, null, LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_WRONGSTATS.TranslateWithParams(speechQuality, Mathf.CeilToInt(qualificationDefinition.LevelReq * 1.5f).ToString("D3")));
                    }
                    else
                    {
                        if (squareZeroResult)
                        {
                            SetMessage(_messageLocked, null, LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_WRONGDATE_SQUAREZERO.Translate());
                        }
                        else if (alreadyKnown)
                        {
                            SetMessage(_messageLocked, null, LocaleKeys.ERROR_TRAINING_QUALIFICATIONS_ALREADYKNOWN.TranslateWithParams(qualificationDefinition.Name.GetLocalisedString().ToLower()));
                        }
                    }
                    _buttonStart.gameObject.SetActive(value: false);
                }
                else
                {
                    _textEstimatedTime.transform.parent.gameObject.SetActive(value: true);
                    StaffTrainingDefinition trainingPathData = qualificationDefinition.GetTrainingPathData(staff.QualificationGroup);
                    // The arrow follows whatever text _textNewJobTitle already holds, where an
                    // empty string means no new title; the same flag feeds the salary and rank
                    // star widgets.
                    bool hasNewJobTitle = _textNewJobTitle.text != "";
                    if (hasNewJobTitle)
                    {
                        _rootJobTitleArrow.gameObject.SetActive(value: true);
                    }
                    else
                    {
                        _rootJobTitleArrow.gameObject.SetActive(value: false);
                    }
                    _widgetSalary.SetSalary(qualificationDefinition.Level, staff.JobTitleLevelCached, hasNewJobTitle);
                    _widgetRankStars.SetCount(qualificationDefinition.Level, hasNewJobTitle);
                    // Salary demand is the training path's base salary after its time adjustment.
                    _textSalaryDemand.text = _salaryDemandHelper.SetAmount(trainingPathData.GetTimeAdjustedChange(trainingPathData.BaseSalary));

                    // The estimate includes the rigour time bonus.
                    _textEstimatedTime.text = _estimatedTimeHelper.Format(CampusUtilities.CalculateFinalTrainingTime(trainingPathData, includeRigourTimeBonus: true));
                    if (ContextCache.NotebookCompetition != null)
                    {
                        long contestFee = ContextCache.NotebookCompetition.ContestFee;
                        _textTrainingFee.text = _trainingFeeHelper.SetAmount(contestFee);
                    }
                    else
                    {
                        _textTrainingFee.text = _trainingFeeHelper.SetAmount(trainingPathData.StudyCost);
                    }
                    SetPing(staff, qualificationDefinition);
                    // A conflict names the course already being learned and hides the start
                    // button.
                    bool isConflicting = CampusUtilities.IsCourseConflicting(qualificationDefinition, trainingPathData, out var conflictingCoursePath);
                    if (isConflicting)
                    {
                        SetMessage(_messageError1, null, LocaleKeys.ERROR_MENUS_TRAINING_INFO_ALREADY_LEARNING.TranslateWithParams(conflictingCoursePath.DisplayName));
                        _buttonStart.gameObject.SetActive(value: false);
                    }
                    if (ContextCache.OnlinePlayerSave.Campus.GetCampusState() == CampusState.Corruption)
                    {
                        SetMessage(_messageError2, null, null);
                    }
                    // Applied after the conflict check, so the button ends up visible exactly when
                    // there is no conflict; the corruption message leaves it alone.
                    _buttonStart.gameObject.SetActive(!isConflicting);
                    // The listener captures the staff and qualification passed to this call.
                    _buttonStart.SetListener(delegate
                    {
                        OnStartClicked(staff, qualificationDefinition);
                    });
                }
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
        }

        /// <summary>
        /// Saves the qualification as unlocked, then adds a RigourDurationModifier of 30 to the
        /// StaffSim singleton entity in the first world named StaffSimSystem; if no world has that
        /// name, no modifier is added. While a notebook competition is active, study begins without
        /// passing the qualification.
        /// </summary>
        private static void OnStartClicked(StaffInstance staff, QualificationDefinition qualificationDefinition)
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
            if (ContextCache.NotebookCompetition != null)
            {
                staff.BeginStudying();
            }
            else
            {
                staff.BeginStudying(qualificationDefinition);
            }
        }

        /// <summary>
        /// Shows the message root, then shows the icon and text parts only when they are given. A
        /// given icon's sprite is assigned only when its async load completes, so its object is
        /// visible before the sprite arrives; every call in this class passes a null icon.
        /// </summary>
        private void SetMessage(Message message, AssetReferenceAtlasedSprite icon, string text)
        {
            message.Root.gameObject.SetActive(value: true);
            if (icon != null)
            {
                icon.LoadAssetAsync().Completed += op => message.Icon.sprite = op.Result;
                message.Icon.gameObject.SetActive(value: true);
            }
            else
            {
                message.Icon.gameObject.SetActive(value: false);
            }
            if (text != null)
            {
                message.Text.text = text;
                message.Text.gameObject.SetActive(value: true);
            }
            else
            {
                message.Text.gameObject.SetActive(value: false);
            }
        }

        public void UpdateInput()
        {
            _buttonStart?.OnUpdateInput();
        }

        /// <summary>
        /// Registers a ping whose rule reports the first requirement naming a course qualification
        /// the staff member lacks, as MissingSkill with that qualification's NameKey. With none
        /// missing, it returns an empty PingRule.
        /// </summary>
        private void SetPing(StaffInstance staff, QualificationDefinition qualificationDefinition)
        {
            _pingComponent.PingUpdatedData = true;
            _pingComponent.PingUpdatedData = false;
            _pingComponent.Ping(this, null, delegate
            {
                foreach (InspectorRequirement requirement in qualificationDefinition.Requirements)
                {
                    if (requirement.RequiredCourseQualification != null && !staff.Qualifications.Contains(requirement.RequiredCourseQualification))
                    {
                        return new PingRule("MissingSkill", requirement.RequiredCourseQualification.NameKey);
                    }
                }
                return new PingRule();
            });
        }

        /// <summary>
        /// Clears the three formatting helpers created with this component.
        /// </summary>
        private void OnDestroy()
        {
            _estimatedTimeHelper.Clear();
            _salaryDemandHelper.Clear();
            _trainingFeeHelper.Clear();
        }

        /// <summary>
        /// Serializable so each message's root, icon and text can be assigned in the Inspector.
        /// </summary>
        [Serializable]
        private class Message
        {
            public Transform Root;

            public Image Icon;

            public TMP_Text Text;
        }
    }
}
