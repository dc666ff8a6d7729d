/*
 * A Unity campus overview sub-menu built on OverviewSubMenu. It holds inspector-assigned texts,
 * bars, images, colours and buttons for a summary view and a set of per-metric data views, plus an
 * EState value naming the current view. For each charted metric it keeps a cached list typed to
 * that metric (long for profit, int for counts and levels, float for score, rating and happiness)
 * beside one highest value of the same type. Setup, Activate, Deactivate and UpdateInput override
 * the base sub-menu, while Awake and OnDestroy are Unity messages the engine calls itself.
 */
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace JALTETOR
{
    public class OverviewCampusMenu : OverviewSubMenu
    {
        /// <summary>
        /// Unity invokes this private Awake by name when the component's instance loads, so it
        /// needs no caller inside the class.
        /// </summary>
        private void Awake()
        {

        }

        /// <summary>
        /// Setup and the other overrides are virtual dispatch targets, so a call made through an
        /// OverviewSubMenu reference reaches these versions.
        /// </summary>
        public override void Setup()
        {

        }

        /// <summary>
        /// The text parameter defaults to null, so callers may pass just a bar and a value.
        /// </summary>
        private void SetBarValueSafe(WidgetBar bar, float value, string text = null)
        {

        }

        private void SetTextSafe(TMP_Text text, string value)
        {

        }

        public override void Activate()
        {

        }

        public override void Deactivate()
        {

        }

        private void ClearCachedData()
        {

        }

        /// <summary>
        /// currentFocus is passed by ref, so any focus assigned here replaces the caller's own
        /// variable, not a local copy.
        /// </summary>
        public override void UpdateInput(ref UINavigationFocus currentFocus)
        {

        }

        private void OnSelectSummary()
        {

        }

        private void OnSelectData()
        {

        }

        /// <summary>
        /// EState is a private nested enum, so only this class can name or pass these states.
        /// </summary>
        private void OnSelectDataState(OverviewCampusMenu.EState state)
        {

        }

        private void SelectProfit()
        {

        }

        private void SelectAssessmentScore()
        {

        }

        private void SelectCampusLevel()
        {

        }

        private void SelectCampusRating()
        {

        }

        private void SelectNumStaff()
        {

        }

        private void SelectStudentHappiness()
        {

        }

        private void SelectNumGraduates()
        {

        }

        private void SelectStudentIntake()
        {

        }

        private void SelectNumStudents()
        {

        }

        private void RefreshData()
        {

        }

        private void CalculateCurrentBarData(int yearsToCalculate)
        {

        }

        private void SetBarData(OverviewBar bar, int yearsInThePast, int displayCampusYear, int yearsToShow)
        {

        }

        /// <summary>
        /// Unity calls OnDestroy when this component or its GameObject is destroyed, including on
        /// scene unload.
        /// </summary>
        private void OnDestroy()
        {

        }

        private static readonly int ParamEntry;

        private static readonly int ParamToData;

        private static readonly int ParamToSummary;

        /// <summary>
        /// SerializeField exposes this private field to the Unity inspector and saves its
        /// assignment with the scene or prefab; the same holds for every field marked with it
        /// below.
        /// </summary>
        [UnityEngine.SerializeField]
        private Animator _animator;

        [UnityEngine.SerializeField]
        private UIButton _summaryButton;

        [UnityEngine.SerializeField]
        private UIButton _dataButton;

        [UnityEngine.SerializeField]
        private TMP_Text _campusName;

        [UnityEngine.SerializeField]
        private GameObject[] _starRanks;

        [UnityEngine.SerializeField]
        private TMP_Text _campusLevel;

        [UnityEngine.SerializeField]
        private TMP_Text _staffTraining;

        [UnityEngine.SerializeField]
        private TMP_Text _staffQualifications;

        [UnityEngine.SerializeField]
        private TMP_Text _staffCount;

        /// <summary>
        /// FormerlySerializedAs makes Unity load data saved under the listed older field name into
        /// this field. Without it, assignments already stored in existing scenes or prefabs would
        /// be dropped and the field would come up unassigned.
        /// </summary>
        [UnityEngine.SerializeField]
        [FormerlySerializedAs("_avreageAcademicScore")]
        private TMP_Text _averageAcademicScore;

        [UnityEngine.SerializeField]
        private TMP_Text _studentClubSatisfaction;

        [UnityEngine.SerializeField]
        private TMP_Text _studentCount;

        [UnityEngine.SerializeField]
        private TMP_Text _roomCount;

        [UnityEngine.SerializeField]
        private TMP_Text _roomPrestige;

        [UnityEngine.SerializeField]
        private WidgetBar _campusRatingBar;

        [UnityEngine.SerializeField]
        private WidgetBar _staffHappinessBar;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _iconStaffHappinessBar;

        [UnityEngine.SerializeField]
        private WidgetBar _studentHappinessBar;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _iconStudentHappinessBar;

        [UnityEngine.SerializeField]
        private WidgetBar _studentAssessmentScoreBar;

        [UnityEngine.SerializeField]
        private TMP_Text _studentAssessmentScoreReputation;

        [UnityEngine.SerializeField]
        private TMP_Text _studentAssessmentScoreAcademic;

        [UnityEngine.SerializeField]
        private TMP_Text _campusPassRate;

        [UnityEngine.SerializeField]
        private TMP_Text _campusGraduationRate;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _campusAverageGradeImage;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _studentAssessmentScoreBackground;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _campusPassRateBackground;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _campusGraduationRateBackground;

        [UnityEngine.SerializeField]
        private Color _lowColour;

        [UnityEngine.SerializeField]
        private Color _medColour;

        [UnityEngine.SerializeField]
        private Color _highColour;

        [UnityEngine.SerializeField]
        private TMP_Text _earnings;

        [UnityEngine.SerializeField]
        private TMP_Text _losses;

        [UnityEngine.SerializeField]
        private TMP_Text _totalProfit;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _totalProfitBackground;

        [UnityEngine.SerializeField]
        private Color _profitColour;

        [UnityEngine.SerializeField]
        private Color _lossColour;

        [UnityEngine.SerializeField]
        private UIButton _profitButton;

        [UnityEngine.SerializeField]
        private UIButton _assessmentScoreButton;

        [UnityEngine.SerializeField]
        private UIButton _CampusLvlButton;

        [UnityEngine.SerializeField]
        private UIButton _CampusRatingButton;

        [UnityEngine.SerializeField]
        private UIButton _NumStaffButton;

        [UnityEngine.SerializeField]
        private UIButton _happinessButton;

        [UnityEngine.SerializeField]
        private UIButton _graduatesButton;

        [UnityEngine.SerializeField]
        private UIButton _studentIntakeButton;

        [UnityEngine.SerializeField]
        private UIButton _NumStudentsButton;

        [UnityEngine.SerializeField]
        private OverviewBar[] _orderedDataBars;

        [UnityEngine.SerializeField]
        private LocalisedString _barNameLabelFormatter;

        /// <summary>
        /// A field initialiser such as 0.5 seconds only sets the value for a newly added component.
        /// A value already serialized in a scene or prefab overrides it.
        /// </summary>
        [UnityEngine.SerializeField]
        private float _barFillAnimationTimeSeconds = 0.5f;

        /// <summary>
        /// The default of 5 follows the same rule: serialized data wins over this initialiser.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _minNumberOfBarsVisible = 5;

        [UnityEngine.SerializeField]
        private Color _barColourPositive;

        [UnityEngine.SerializeField]
        private Color _barColourNegative;

        [UnityEngine.SerializeField]
        private UINavigationFocus _initialFocusSummary;

        [UnityEngine.SerializeField]
        private UINavigationFocus _initialFocusData;

        /// <summary>
        /// With no initialiser this starts at default(EState), which is Summary because that is the
        /// enum's first member, value 0.
        /// </summary>
        private OverviewCampusMenu.EState _currentState;

        private UINavigationFocus _lastKnownFocus;

        /// <summary>
        /// Profit is cached as long, wider than the int lists below, and is paired with
        /// _highestProfitValue of the same type.
        /// </summary>
        private List<long> _cachedProfitBarData;

        private long _highestProfitValue;

        /// <summary>
        /// Each cached list below is paired with a highest-value field of the same element type,
        /// declared right after it.
        /// </summary>
        private List<int> _cachedCampusLevelBarData;

        private int _highestCampusLevelValue;

        private List<int> _cachedNumberOfStaffBarData;

        private int _highestNumberOfStaffValue;

        private List<int> _cachedNumberOfGraduatesBarData;

        private int _highestNumberOfGraduatesValue;

        private List<int> _cachedNumberOfStudentsBarData;

        private int _highestNumberOfStudentsValue;

        private List<int> _cachedStudentIntakeBarData;

        /// <summary>
        /// This is the pair for _cachedStudentIntakeBarData above.
        /// </summary>
        private int _higheStudentIntakeValue;

        private List<float> _cachedAssessmentScoreBarData;

        private float _highestAssessmentScoreValue;

        private List<float> _cachedCampusRatingBarData;

        private float _highestCampusRatingValue;

        private List<float> _cachedStudentHappinessBarData;

        private float _highestStudentHappinessValue;

        private SpriteAsyncOperationHandle _campusAverageGradeImageOperationHandle;

        /// <summary>
        /// Summary has the underlying value 0, and the nine Data_ members follow as 1 through 9 in
        /// declaration order. Reordering or inserting members changes those numbers.
        /// </summary>
        private enum EState
        {
            Summary,
            Data_Profit,
            Data_AssessmentScore,
            Data_CampusLevel,
            Data_CampusRating,
            Data_NumStaff,
            Data_StudentHappiness,
            Data_NumGraduates,
            Data_StudentIntake,
            Data_NumStudents
        }
    }
}
