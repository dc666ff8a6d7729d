/*
 * Declares StarAwardMenu, a MessagePopupUI that also implements IScrollViewContentDataProvider. It
 * holds Inspector-assigned references (buttons, text fields, images, the level callout and its
 * animator, the scroll content and reward view prefab, and timing values) alongside runtime state
 * such as coroutine handles, earned amounts and manager references. The nested
 * StarAwardMenuRewardData type is the per-item scroll view data, tagged with a
 * StarAwardMenuRewardType value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.Animation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
	public class StarAwardMenu : MessagePopupUI, IScrollViewContentDataProvider
	{
		/// <summary>
		/// Evaluates to default(bool), so this override reports false on every read.
		/// </summary>
		protected override bool CloseOnBackPressed => default(bool);

		protected override void Awake()
		{
		}

		public override void Setup(MessagePopup messageIn)
		{
		}

		/// <summary>
		/// Also default(bool), so it is false whenever read.
		/// </summary>
		private bool shouldShowCredits => default(bool);

		public override void UpdateInput()
		{
		}

		protected override void Update()
		{
		}

		private void CheckCursorFocus()
		{
		}

		protected override void OnDisable()
		{
		}

		private void OnBackToMap()
		{
		}

		private void OnCredits()
		{
		}

		private IEnumerator ShowCreditsCoroutine()
		{
			// Returns null rather than an enumerator, as do StarAwardMenuStaggerUnlocks and
			// StarAwardMenuCountCurrency below.
			return null;
		}

		private void ShowEarnedStar()
		{
		}

		private void ShowLevelUnlockCallout()
		{
		}

		private void LevelUnlockCalloutHideComplete(AnimationEvent e)
		{
		}

		private void ShowUnlocks()
		{
		}

		private IEnumerator StarAwardMenuStaggerUnlocks()
		{
			return null;
		}

		private void StartCurrencyCount()
		{
		}

		private IEnumerator StarAwardMenuCountCurrency()
		{
			return null;
		}

		private void BuildInAnimationComplete()
		{
		}

		private void SetCustomNavigation()
		{
		}

		/// <summary>
		/// Reports a count of zero, and GetItemPrefab and GetItemData below both return null.
		/// </summary>
		public int GetItemDataCount()
		{
			return default(int);
		}

		public ScrollViewItem GetItemPrefab()
		{
			return null;
		}

		public ScrollViewItem.IData GetItemData(int index)
		{
			return null;
		}

		public void OnItemCreated(ScrollViewItem scrollViewItem)
		{
		}

		private void ScrollItemsRefreshed()
		{
		}

		private void ScrollVertical(float direction)
		{
		}

		public class StarAwardMenuRewardData : ScrollViewItem.IData
		{
			/// <summary>
			/// Has a public setter, so code that builds the list can assign it after construction.
			/// </summary>
			public int Index { get; set; }

			public StarAwardMenu.StarAwardMenuRewardData.StarAwardMenuRewardType RewardType;

			public LevelConfig[] LevelConfigs;

			public GameItemLiteDefinition ItemDef;

			public GameItemUpgradeLiteDefinition ItemUpgradeDef;

			public RoomLiteDefinition RoomDef;

			public CourseLiteDefinition CourseDef;

			public QualificationLiteDefinition QualificationDef;

			public RewardCampusEvent EventReward;

			/// <summary>
			/// Members take the implicit values 0 to 7. Because Level is 0, a new
			/// StarAwardMenuRewardData has RewardType Level until it is assigned.
			/// </summary>
			public enum StarAwardMenuRewardType
			{
				Level,
				LevelList,
				Item,
				ItemUpgrade,
				Room,
				Course,
				Qualification,
				Event
			}
		}

		/// <summary>
		/// Custom format that zero-pads to nine digits with group separators, e.g. 1234 gives
		/// "000,001,234" under a culture using commas. Larger values keep every digit, so
		/// 1234567890 gives "1,234,567,890".
		/// </summary>
		private const string CurrencyFormat = "{0:000,000,000}";

		/// <summary>
		/// Same text as the name of the LevelUnlockCalloutHideComplete method above.
		/// </summary>
		private const string LevelUnlockCalloutHideCompleteKey = "LevelUnlockCalloutHideComplete";

		[SerializeField]
		private UIButton _backToMapButton;

		[SerializeField]
		private UIButton _creditsButton;

		[SerializeField]
		private TMP_Text _foundationName;

		[SerializeField]
		private Image _campusFrontPageImage;

		[SerializeField]
		private TMP_Text _starLetterHeader;

		[SerializeField]
		private TMP_Text _starLetterFlavour;

		[SerializeField]
		private Image _starLetterStarAwardPhoto;

		[SerializeField]
		private string _startUnlockAudioEvent;

		[SerializeField]
		private StarAwardMenuRewardView _unlockLevelCallout;

		[SerializeField]
		private GameObject _unlockLevelCalloutRootGameObject;

		[SerializeField]
		private Animator _unlockLevelCalloutAnimator;

		[SerializeField]
		private AnimationEventListener _levelCalloutAnimEventListener;

		[SerializeField]
		private ScrollViewContent _scrollViewContent;

		[SerializeField]
		private ScrollRect _contentScroller;

		[SerializeField]
		private float _contentScrollerSpeedMultiplier;

		[SerializeField]
		private StarAwardMenuRewardView _unlockPrefab;

		[SerializeField]
		private float _showUnlockStaggerTimeSeconds;

		[SerializeField]
		private TMP_Text _kudoshEarnedText;

		[SerializeField]
		private TMP_Text _moneyEarnedText;

		[SerializeField]
		private float _currencyCountUpTimeSeconds;

		[SerializeField]
		private AwardStar[] _stars;

		/// <summary>
		/// Typed Addressables reference to a GameObject asset, loaded through Addressables instead
		/// of being held as a direct scene reference.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<GameObject> _creditsUIPrefabReference;

		private List<StarAwardMenu.StarAwardMenuRewardData> _data;

		private LevelStarRank _earnedStarRank;

		private int _earnedMoney;

		private int _earnedKudosh;

		/// <summary>
		/// Each of these three fields stays null until a coroutine handle is stored in it.
		/// </summary>
		private Coroutine _countCurrencyCoroutine;

		private Coroutine _showUnlocksCoroutine;

		private Coroutine _showCreditsCoroutine;

		/// <summary>
		/// WaitForSecondsRealtime measures unscaled time, so a wait built on it ignores
		/// Time.timeScale.
		/// </summary>
		private WaitForSecondsRealtime _showUnlockStaggerTime;

		private bool _isAnimatingIn;

		private bool _setFocusNextRefresh;

		private bool _initialShowCompleted;

		private float _cachedScrollPosition;

		private Metagame _metagame;

		private LevelManager _levelManager;

		private HUDManager _HUDManager;

		private LevelPrefabPool _prefabPool;

		private List<StarAwardMenuRewardView> _viewsToShow;

		private List<StarAwardMenuRewardView> _viewsBeingProcess;

		private SpriteAsyncOperationHandle _campusFrontPageImageOperationHandle;

		private bool _hubMenuHiddenStatusOnOpen;
	}
}
