/*
 * Base for a paged bar of filter tabs, where each page holds _numberOfTabsPerPage tabs. It has two
 * page roots, each with its own canvas group and tab list. Paging state is held in the current and
 * next page indices, a maximum page index and the total tab count. AnimState and the stored
 * coroutine track a page transition so StopAnimation can halt it. Tabs come from a prefab pool,
 * with spare ones parked under _unusedTabPoolParent.
 */
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public abstract class PagedFilterListUI : MonoBehaviour
{
	/// <summary>
	/// Idle names the resting state, and the two Moving values name the direction of a page
	/// transition.
	/// </summary>
	protected enum AnimState
	{
		Idle,
		MovingNext,
		MovingPrevious
	}

	[SerializeField]
	protected Transform _pageRoot0;

	[SerializeField]
	protected CanvasGroup _page0CanvasGroup;

	[SerializeField]
	protected Transform _pageRoot1;

	[SerializeField]
	protected CanvasGroup _page1CanvasGroup;

	[SerializeField]
	protected Transform _unusedTabPoolParent;

	[SerializeField]
	protected int _numberOfTabsPerPage;

	[SerializeField]
	protected IconAndTooltipTab _prefabTab;

	[SerializeField]
	protected UITab _tabAll;

	[SerializeField]
	protected UIButton _nextPageButton;

	[SerializeField]
	protected UIButton _previousPageButton;

	[SerializeField]
	protected Color[] _colorTabs;

	/// <summary>
	/// Animation tuning set in the inspector: a vertical offset distance, a fade curve, and two
	/// vertical translation curves named for mid-to-top and bottom-to-mid movement.
	/// </summary>
	[SerializeField]
	private float _YOffsetAmount;

	[SerializeField]
	private AnimationCurve _fadeInOutCurve;

	[SerializeField]
	private AnimationCurve _YTranslationMidToTop;

	[SerializeField]
	private AnimationCurve _YTranslationBotToMid;

	protected List<UITab> _tabs0;

	protected List<UITab> _tabs1;

	protected LevelPrefabPool _prefabPool;

	protected int _currentTabIndex;

	protected int _currentPageIndex;

	protected int _nextPageIndex;

	protected int _totalTabCount;

	protected int _maxPageIndex;

	protected bool _page0Active;

	protected AnimState _currentState;

	protected Coroutine _animationCoroutine;

	/// <summary>
	/// Each of the three cached end times matches one of the three curves above: alpha, mid-to-top
	/// and bottom-to-mid.
	/// </summary>
	private float _cachedAlphaEndTime;

	private float _cachedMidToTopEndTime;

	private float _cachedBotToMidEndTime;

	private void Awake()
	{
	}

	public void SetupPrefabPool()
	{
	}

	/// <summary>
	/// ResetFilter and the page movement methods are virtual, so subclasses can override them.
	/// </summary>
	public virtual void ResetFilter()
	{
	}

	public void ResetTabs()
	{
	}

	public void SetUpTabPages()
	{
	}

	public void ForceRefreshVisuals()
	{
	}

	protected IconAndTooltipTab GetTab(int index)
	{
		return null;
	}

	protected void SelectFilter(UITab filterTab)
	{
	}

	public void IncrementTab(int direction)
	{
	}

	protected virtual void ResetToFirstPage()
	{
	}

	protected virtual void MoveToNextPage()
	{
	}

	protected virtual void MoveToPreviousPage()
	{
	}

	protected IEnumerator AnimateToNextPage()
	{
		return null;
	}

	protected IEnumerator AnimateToPreviousPage()
	{
		return null;
	}

	protected void StopAnimation()
	{
	}

	public string GetActiveTabTooltipText()
	{
		return null;
	}
}
