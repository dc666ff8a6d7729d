/*
 * A heads-up panel built on MenuBase, wired to scene objects through inspector-assigned fields:
 * text labels, images, progress and widget bars, animations, animators, tooltip spawners, buttons
 * and input filters. Opening and closing go through SetActive, which forwards to the base class's
 * OpenMenu and CloseMenu, while IsActive reports the base class's IsOpen. Handlers for Input
 * System actions, tooltip updaters that receive a Tooltip, and callbacks for balance, level,
 * unlock, kudosh and game-feature events sit beside IEnumerator methods. The state these share is
 * kept in the private fields declared after the inspector references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// Derives from MenuBase and uses or overrides its OpenMenu, CloseMenu, IsOpen, Destroy,
	/// Update, UpdateInput and the exclusive-menu open and close hooks.
	/// </summary>
	public class FinanceUI : MenuBase
	{
		/// <summary>
		/// Whether the finance panel is open; SetActive opens or closes it.
		/// </summary>
		public bool? IsActive => IsOpen;

		/// <summary>
		/// Callers pass the desired state rather than toggling, so the caller, not this method,
		/// decides whether the panel should end up open or closed.
		/// </summary>
		public void SetActive(bool state)
		{
			// There is no comparison with the current IsOpen here, so asking for the state the
			// panel is already in still calls OpenMenu or CloseMenu again, and whatever MenuBase
			// does on a repeat call applies.
			if (state)
				OpenMenu();
			else
				CloseMenu();
		}

		#region --- Serialized ---

		/// <summary>
		/// Because of [SerializeField], Unity saves these private fields with the object and shows
		/// them in the inspector, so their values come from the scene or prefab rather than from
		/// code in this class.
		/// </summary>
		[SerializeField]
		private TMPro.TMP_Text _balanceText;

		[SerializeField]
		private Image _imageBalanceBG;

		/// <summary>
		/// Two Color fields are kept per state so the same background image can be recoloured
		/// rather than swapped.
		/// </summary>
		[SerializeField]
		private Color _colorBalancePositive;

		[SerializeField]
		private Color _colorBalanceNegative;

		[SerializeField]
		private ProgressBar _barUniversityLevel;

		[SerializeField]
		private TMPro.TMP_Text _textUniversityLevel;

		[SerializeField]
		private Animation _animationUniversityLevel;

		[SerializeField]
		private Image _imageStudentHappiness;

		[SerializeField]
		private WidgetBar _barStudentHappiness;

		[SerializeField]
		private Image _imageAssessmentScore;

		[SerializeField]
		private WidgetBar _barAssessmentScore;

		/// <summary>
		/// PlatformActionImage references live in another namespace and are qualified in full
		/// because only BELLENO.Core namespaces are imported.
		/// </summary>
		[SerializeField]
		private BELLENO.Game.PlatformActionImage _startYearActionImage;

		[SerializeField]
		private BELLENO.Game.PlatformActionImage _inboxMenuActionImage;

		[SerializeField]
		private float _notificationDisplayTime;

		[SerializeField]
		private float _bonusDisplayTime;

		[SerializeField]
		private float _bonusExtraDisplayTime;

		[SerializeField]
		private float _bonusCountdownTime;

		[SerializeField]
		private Animator _animatorMonthlyPayment;

		[SerializeField]
		private TMPro.TMP_Text _textProfit;

		[SerializeField]
		private Image _imageProfitBG;

		[SerializeField]
		private TMPro.TMP_Text _textPerformanceBonus;

		[SerializeField]
		private TMPro.TMP_Text _textBungleBonus;

		[SerializeField]
		private TMPro.TMP_Text _textCheeseBonus;

		[SerializeField]
		private Transform _rootXPBonus;

		[SerializeField]
		private Transform _rootXPBonusNA;

		[SerializeField]
		private TMPro.TMP_Text _textSocialBonus;

		[SerializeField]
		private Image _socialBonusBG;

		[SerializeField]
		private Transform _rootSocialBonusArrowUp;

		[SerializeField]
		private Transform _rootSocialBonusArrowDown;

		[SerializeField]
		private Animation _animationKudosh;

		[SerializeField]
		private TMPro.TMP_Text _textKudosh;

		[SerializeField]
		private TMPro.TMP_Text _textKudoshAdd;

		[SerializeField]
		private float _kudoshAddTime;

		[SerializeField]
		private float _kudoshAddDuration;

		[SerializeField]
		private TooltipSpawner _pauseTooltip;

		[SerializeField]
		private TooltipSpawner _balanceTooltip;

		[SerializeField]
		private TooltipSpawner _studenAssessmentScoresTooltip;

		[SerializeField]
		private TooltipSpawner _studenHappinessTooltip;

		[SerializeField]
		private TooltipSpawner _universityLevelTooltip;

		[SerializeField]
		private TooltipSpawner _minimiseTimelineTooltip;

		[SerializeField]
		private LocalisedString _locNoScore;

		[SerializeField]
		private Animator _animatorCalendar;

		[SerializeField]
		private TMPro.TMP_Text _textYear;

		[SerializeField]
		private Transform _rootCalendar;

		[SerializeField]
		private Color _calendarPastMonthColor;

		[SerializeField]
		private Color _calendarFutureMonthColor;

		[SerializeField]
		private Color _calendarCurrentMonthColor;

		[SerializeField]
		private Int32 _calendarCurrentMonthOffset;

		[SerializeField]
		private TooltipSpawner _summerTooltip;

		[SerializeField]
		private TooltipSpawner _calendarTooltip;

		[SerializeField]
		private UIButton _buttonPause;

		[SerializeField]
		private UIButton _buttonPlay;

		[SerializeField]
		private UIButton _buttonSlowDown;

		[SerializeField]
		private UIButton _buttonSpeedUp;

		[SerializeField]
		private UIButton _buttonStartYear;

		[SerializeField]
		private Transform _rootPauseOverlay;

		[SerializeField]
		private Transform _rootStartYearButton;

		[SerializeField]
		private UIButton _buttonTimeline;

		[SerializeField]
		private Image _imageTimelineButton;

		[SerializeField]
		private Sprite _iconTimelineButtonMinimised;

		[SerializeField]
		private Sprite _iconTimelineButtonMaximised;

		[SerializeField]
		private CanvasGroup _canvasGroupTimelineButton;

		[SerializeField]
		private BELLENO.Game.PlatformActionImage _platformActionImageTimeline;

		/// <summary>
		/// ActionItem is a nested type of PlatformActionImage, and two serialized instances are
		/// held so one of them can be selected for the timeline image.
		/// </summary>
		[SerializeField]
		private BELLENO.Game.PlatformActionImage.ActionItem _actionItemShowTimeline;

		[SerializeField]
		private BELLENO.Game.PlatformActionImage.ActionItem _actionItemHideTimeline;

		[SerializeField]
		private BELLENO.Game.InputDeviceFilterComponent _timetableToggleFilterComponent;

		[SerializeField]
		private BELLENO.Game.InputDeviceFilterComponent _pauseGameFilterComponent;

		[SerializeField]
		private BELLENO.Game.InputDeviceFilterComponent _gameSpeedFilterComponent;

		/// <summary>
		/// From here on the private fields lack [SerializeField], so Unity neither saves them nor
		/// shows them in the inspector, even though they sit inside the Serialized region; they are
		/// runtime state only.
		/// </summary>
		private Single _monthlyPaymentDisplayTime;

		private List<Int32> _kudoshModifications;

		/// <summary>
		/// A Unity Coroutine handle is the value StartCoroutine returns and StopCoroutine accepts,
		/// so holding it lets a running routine be stopped or checked for before another one
		/// starts.
		/// </summary>
		private Coroutine _kudoshCoroutine;

		private List<AcademicActivityInstance> _activitiesCache;

		private Boolean _hotkeyVisibilityOverride;

		private Boolean _timelineCalendarVisibilityOverride;

		private Boolean _timelineCalendarFeatureEnabled;

		private Boolean _timelineErrorMaximise;

		#endregion

		#region --- Private Fields ---

		/// <summary>
		/// Being static readonly, this single value is shared by every FinanceUI and can only be
		/// assigned in a static initializer or constructor.
		/// </summary>
		private static readonly Int32 ParamSummerBreak;

		private Boolean inboxOpen;

		private Boolean _timelinePreviouslyMinimised;

		private Boolean _timelineNeedsUpdate;

		private String _studentHappinessTranslation;

		private String _assessmentTranslation;

		/// <summary>
		/// Int32 rather than float, so comparisons between a stored value and a new one are exact.
		/// </summary>
		private Int32 _lastUpdateQuantisedStudentHappiness;

		private Int32 _lastUpdateQuantisedStudentHappinessTooltip;

		private Int32 _lastUpdateQuantisedAssessmentScore;

		private Int32 _lastUpdateTimelineYear;

		private Int32 _lastUpdateTimelineMonth;

		private Int32 _lastTooltipUniversityLevel;

		private String _cachedHappinessText;

		private String _cachedAssessmentScoreText;

		private Coroutine _levelUpAnimationCoroutine;

		/// <summary>
		/// Handles of the type in BELLENO.Core.Addressables are stored per image so each image has
		/// its own handle.
		/// </summary>
		private SpriteAsyncOperationHandle _imageStudentHappinessOperationHandle;

		private SpriteAsyncOperationHandle _imageAssessmentScoreOperationHandle;

		private UniversityLevel _universityLevel;

		private String _cachedTooltipAssessmentScoreText;

		private String _cachedTooltipHappinessText;

		private String _cachedTooltipUniversityLevelText;

		#endregion

		#region --- Public Methods ---

		public void Setup()
		{
		}

		private void UpdatePauseTooltip(Tooltip tooltip)
		{
		}

		private void CacheScoreTranslations()
		{
		}

		private void UpdateCalendarButtonVisibility()
		{
		}

		private void UpdateStudentAssessmentScoreTooltip(Tooltip tooltip)
		{
		}

		private void UpdateStudentHappinessTooltip(Tooltip tooltip)
		{
		}

		private void UpdateUniversityLevelTooltip(Tooltip tooltip)
		{
		}

		private void UpdateMinimiseTimelinelTooltip(Tooltip tooltip)
		{
		}

		private void UpdateCalendarTooltip(Tooltip tooltip)
		{
		}

		/// <summary>
		/// Public override of MenuBase.Destroy, so code holding only a MenuBase reference reaches
		/// this version.
		/// </summary>
		public override void Destroy()
		{
		}

		private Int32 TotalKudoshModifications
		{
			get
			{
				Int32 totalKudoshModifications;
				totalKudoshModifications = default(Int32);
				return totalKudoshModifications;
			}
		}

		/// <summary>
		/// IEnumerator is the shape Unity's StartCoroutine runs, resuming the method after each
		/// yield; the returned value is what a Coroutine field such as _kudoshCoroutine would be
		/// started from.
		/// </summary>
		private IEnumerator UpdateKudoshAnimation()
		{
			return null;
		}

		private IEnumerator UpdateLevelUpAnimation()
		{
			return null;
		}

		protected override void Update()
		{
		}

		private void UpdateTimelineMinimise()
		{
		}

		public void OnInboxOpened()
		{
		}

		public void OnInboxClosed()
		{
		}

		private void OnEnable()
		{
		}

		private void OnDisable()
		{
		}

		private void OnInboxMenuOpen()
		{
		}

		private void OnInboxMenuClose(IHUDElement hudElement)
		{
		}

		/// <summary>
		/// The InputAction.CallbackContext parameter matches the Input System's started, performed
		/// and canceled events, which is how these handlers can be subscribed to an action.
		/// </summary>
		private void OnDecreaseSpeedPerformed(InputAction.CallbackContext context)
		{
		}

		private void OnIncreaseSpeedPerformed(InputAction.CallbackContext obj)
		{
		}

		private void OnCycleSpeedPerformed(InputAction.CallbackContext context)
		{
		}

		private void OnPausePerformed(InputAction.CallbackContext context)
		{
		}

		private void UpdateTimeControls(GameTime gameTime)
		{
		}

		private void OnStartYearPerformed(InputAction.CallbackContext obj)
		{
		}

		public override void UpdateInput()
		{
		}

		protected override void OnExclusiveMenuOpened()
		{
		}

		/// <summary>
		/// With [Optional], C# lets callers omit this argument, in which case requester arrives as
		/// null, so code here must allow for a null requester.
		/// </summary>
		protected override void OnExclusiveMenuClosed([System.Runtime.InteropServices.Optional] IHUDElement requester)
		{
		}

		private void OnBalanceUpdated(Int64 balance)
		{
		}

		private void OnFinancialMonthEnd()
		{
		}

		private void OnLevelChanged(XPLevel level)
		{
		}

		private void OnLevelUp()
		{
		}

		/// <summary>
		/// Receives the unlocked item's Int64 id, its IUnlockable.EType category and an Int32
		/// kudosh amount in a single call.
		/// </summary>
		private void OnItemUnlocked(Int64 id, IUnlockable.EType type, Int32 kudosh)
		{
		}

		private void OnKudoshAwarded(Int32 amount)
		{
		}

		/// <summary>
		/// Static, so it has no access to this instance's fields and can be called without a
		/// FinanceUI.
		/// </summary>
		private static void OpenStartYearMessage()
		{
		}

		private void OnToggleTimeline()
		{
		}

		private void OnGameFeatureChanged(GameFeatureSettings.Feature feature, Boolean active)
		{
		}

		public void SetTimelineToggleVisibility(Boolean visible)
		{
		}

		public void SetHotkeyVisibility(Boolean visible)
		{
		}

		public void SetVisible(Boolean visible)
		{
		}
		#endregion
	}
}
