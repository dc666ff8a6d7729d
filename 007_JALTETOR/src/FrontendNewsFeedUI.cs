/*
 * Declares a front-end news feed panel built on Unity's MonoBehaviour. It keeps a list of news
 * entries, each pairing a News item with its image data, and holds Inspector-set references to the
 * container, image, title and body text, progress bar, page widget, skip image and action buttons
 * that show them. Fields track the current item index, how long the feed has been displayed and
 * the index to swap to next. Two cached Animator hashes, "show" and "swap", go with the
 * AnimatorShow property and the AnimatorSwap method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using static BELLENO.Core.Platform;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// RequireComponent makes Unity add the three listed components when this one is added, and
	/// stops them being removed while it remains, so this GameObject always carries them.
	/// </summary>
	[RequireComponent(typeof(FrontendNewsFeedUIActionButtonControls), typeof(Animator), typeof(FrontendNewsFeedUIPageWidget))]
	public class FrontendNewsFeedUI : MonoBehaviour
	{
		/// <summary> The front end this news feed is shown in. </summary>
		public FrontendUI frontend;

		/// <summary>
		/// Pairs one News entry with the image data used to display it, and exposes per-entry ready
		/// and broken flags.
		/// </summary>
		private class NewsData
		{
			public bool isReady => false;

			public bool isBroken => false;

			public News News { get; }

			public FrontendNewsFeedUIImageLoader.IImageData ImageData { get; }
		}

		/// <summary>
		/// Holds a MonoBehaviour and a real bool callback next to the public Action it exposes;
		/// that Action and ActionMethod share the same single bool parameter.
		/// </summary>
		private class NewsFetchActionWrapper
		{
			private MonoBehaviour m_Obj;

			private Action<bool> m_RealAction;

			public Action<bool> Action { get; private set; }

			private void ActionMethod(bool actVal)
			{
			}
		}

		/// <summary>
		/// Chooses whether AddNews places an entry at the front or at the back of the list.
		/// </summary>
		private enum AddPos
		{
			Start,
			End
		}

		/// <summary>
		/// Marks that no news item is selected; -1 can never be a valid list index.
		/// </summary>
		private const int NoneNewsItemIndex = -1;

		/// <summary>
		/// Each parameter name is hashed once per type, so Animator calls can pass an int instead
		/// of hashing the string every time.
		/// </summary>
		private static readonly int _animatorShowId = Animator.StringToHash("show");

		private static readonly int _animatorSwapId = Animator.StringToHash("swap");

		/// <summary>
		/// Serialized references are assigned in the Unity Inspector rather than looked up in code.
		/// </summary>
		[SerializeField]
		private GameObject _newsUIContainer;

		[SerializeField]
		private Image _newsImageUI;

		[SerializeField]
		private LayoutElement _newsImageLayoutElement;

		[SerializeField]
		private TMP_Text _newsTitleTextUI;

		[SerializeField]
		private TMP_Text _newsBodyTextUI;

		[SerializeField]
		private FrontendNewsFeedUIActionButtonControls _actionButtonControls;

		[SerializeField]
		private FrontendNewsFeedUIProgressBar _uiProgressBar;

		[SerializeField]
		private GameObject _uiProgressBarAndSpacer;

		[SerializeField]
		private FrontendNewsFeedUIPageWidget _pageWidget;

		[SerializeField]
		private PlatformActionImage _skipActionImage;

		[SerializeField]
		private float _newsItemDisplayTime;

		private bool _hasUpdatedNews;

		private IList<NewsData> _newsDatas;

		private float _currNewsFeedDisplayedTime;

		private int _currentNewsItemIndex;

		private Animator _animator;

		private bool _isMovingToNextNewsItem;

		private FrontendNewsFeedUIImageLoader _imageLoader;

		private int _newsItemIndexToSwapToNext;

		private List<Action> _uiWidgetElementOnClickActions;

		private NewsManager newsManager => null;

		private IPlatformAccount platformAccount => null;

		private int MaxNewsItems => 0;

		private int NumNewsItems => 0;

		private bool HasCurrentNewsItem => false;

		private int CurrentNewsItemIndex
		{
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E3330", Offset = "0x7E1D30", VA = "0x1807E3330")]
			get
			{
				return 0;
			}
		}

		private int NextNewsItemIndex => 0;

		/// <summary>
		/// Unity calls Awake once when the instance loads, then OnEnable, then Start before the
		/// first Update.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA3B90", Offset = "0xAA2590", VA = "0x180AA3B90")]
		private void Awake()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA3FB0", Offset = "0xAA29B0", VA = "0x180AA3FB0")]
		private void OnClickNewsWidget(int widgetIndex)
		{
		}

		/// <summary>
		/// Start runs only once, on the first frame the component is enabled.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA4010", Offset = "0xAA2A10", VA = "0x180AA4010")]
		private void Start()
		{
		}

		private void OnNewsFetchCompleted(bool success)
		{
		}

		/// <summary>
		/// Public, unlike the other per-frame methods, so it can be called from outside this class.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA4610", Offset = "0xAA3010", VA = "0x180AA4610")]
		public void UpdateInput()
		{
		}

		/// <summary>
		/// OnEnable and OnDisable run each time the component or its GameObject is toggled, so they
		/// can pair up many times, whereas Awake and OnDestroy run once.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA48E0", Offset = "0xAA32E0", VA = "0x180AA48E0")]
		private void OnEnable()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA4CF0", Offset = "0xAA36F0", VA = "0x180AA4CF0")]
		private void OnDisable()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA4F00", Offset = "0xAA3900", VA = "0x180AA4F00")]
		private void OnDestroy()
		{
		}

		/// <summary>
		/// Unity calls Update once per frame while the component is enabled.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5260", Offset = "0xAA3C60", VA = "0x180AA5260")]
		private void Update()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5410", Offset = "0xAA3E10", VA = "0x180AA5410")]
		private void RemoveNextNewsItem()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA54B0", Offset = "0xAA3EB0", VA = "0x180AA54B0")]
		private void MoveToNextNewsItem()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5680", Offset = "0xAA4080", VA = "0x180AA5680")]
		private void SetupNextNewsContent()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5690", Offset = "0xAA4090", VA = "0x180AA5690")]
		private bool IsNewsItemReady(int newsItemIndex)
		{
			return false;
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5770", Offset = "0xAA4170", VA = "0x180AA5770")]
		private bool IsNewsItemBroken(int newsItemIndex)
		{
			return false;
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5850", Offset = "0xAA4250", VA = "0x180AA5850")]
		private void SetupNewsContent(int newsItemIndex)
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5F80", Offset = "0xAA4980", VA = "0x180AA5F80")]
		private void ResetNewsFeed()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA5F90", Offset = "0xAA4990", VA = "0x180AA5F90")]
		private void OnNewsUpdated()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA6110", Offset = "0xAA4B10", VA = "0x180AA6110")]
		private IEnumerator ImportLatestNewsFeedData()
		{
			return null;
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA61A0", Offset = "0xAA4BA0", VA = "0x180AA61A0")]
		private void UpdatePageWidgetActiveElements()
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA6330", Offset = "0xAA4D30", VA = "0x180AA6330")]
		private void AddNews(News news, AddPos addPos)
		{
		}

		/// <summary>
		/// Callers that omit the argument get updatePageWidget set to true.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA6680", Offset = "0xAA5080", VA = "0x180AA6680")]
		private void ClearNewsDatas(bool updatePageWidget = true)
		{
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA6850", Offset = "0xAA5250", VA = "0x180AA6850")]
		private void RemoveNewsDataAtIndex(int index)
		{
		}

		/// <summary>
		/// Has both a getter and a setter, whereas AnimatorSwap takes no value.
		/// </summary>
		private bool AnimatorShow
		{
			[Il2CppDummyDll.AddressAttribute(RVA = "0xAA68E0", Offset = "0xAA52E0", VA = "0x180AA68E0")]
			get
			{
				return false;
			}
			[Il2CppDummyDll.AddressAttribute(RVA = "0xAA69A0", Offset = "0xAA53A0", VA = "0x180AA69A0")]
			set
			{
			}
		}

		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA6A30", Offset = "0xAA5430", VA = "0x180AA6A30")]
		private void AnimatorSwap()
		{
		}
	}
}
