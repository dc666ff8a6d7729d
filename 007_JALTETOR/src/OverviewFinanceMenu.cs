/*
 * Finance page of the overview menu, holding inspector-set references for a summary page, income
 * pages and expense pages, along with cached animator parameter ids named for moving between them.
 * It derives from OverviewSubMenu, overriding Setup, Activate, Deactivate and UpdateInput, and has
 * a public OnSelect method for each page. It also acts as an IScrollViewContentDataProvider and
 * keeps an OverviewFinanceTuitionIncomeEntry prefab field for rows.
 */
using System;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using Image = UnityEngine.UI.Image;

namespace JALTETOR;

public class OverviewFinanceMenu : OverviewSubMenu, IScrollViewContentDataProvider
{
	/// <summary>
	/// Five pages the menu can show: one summary, two income views (all and tuition) and two
	/// expense views (all and wages); _currentState holds the current one.
	/// </summary>
	private enum EState
	{
		Summary,
		IncomeAll,
		IncomeTuition,
		ExpenseAll,
		ExpenseWages
	}

	/// <summary>
	/// Serializable so Unity shows and saves it in the inspector; one row holds a root object, a
	/// background image and a label, and BudgetTypes is an array so one row can stand for several
	/// budget types.
	/// </summary>
	[Serializable]
	public struct FinanceMenuBudgetString
	{
		public GameObject Root;

		public Image Background;

		public TMP_Text TextObject;

		public FinanceManager.BudgetType[] BudgetTypes;
	}

	/// <summary>
	/// Inspector-editable wages row that pairs a label with the single staff type it stands for.
	/// </summary>
	[Serializable]
	public struct FinanceMenuExpenseWagesString
	{
		public GameObject Root;

		public EStaffType StaffType;

		public TMP_Text TextObject;
	}

	/// <summary>
	/// Animator parameter names are hashed once when the class loads, so calls on _animator can
	/// pass ints instead of hashing strings each time.
	/// </summary>
	private static readonly int ParamEntry = Animator.StringToHash("Entry");

	private static readonly int ParamToSummary = Animator.StringToHash("ToSummary");

	private static readonly int ParamToIncomeAll = Animator.StringToHash("ToIncomeAll");

	private static readonly int ParamToToIncomeTuition = Animator.StringToHash("ToIncomeTuition");

	private static readonly int ParamToExpenseAll = Animator.StringToHash("ToExpenseAll");

	private static readonly int ParamToExpenseWages = Animator.StringToHash("ToExpenseWages");

	[SerializeField]
	private Animator _animator;

	[SerializeField]
	private UIButton _summaryButton;

	[SerializeField]
	private UIButton _incomeButton;

	[SerializeField]
	private UIButton _expenseButton;

	[SerializeField]
	private UINavigationFocus _summaryInitialFocus;

	[SerializeField]
	private TMP_Text _summaryMonthlyProfitLoss;

	[SerializeField]
	private Image _summaryMonthlyProfitLossBG;

	[SerializeField]
	private TMP_Text _summaryMonthlyProfitLossIncrease;

	[SerializeField]
	private Image _summaryMonthlyProfitLossUpIcon;

	[SerializeField]
	private Image _summaryMonthlyProfitLossDownIcon;

	[SerializeField]
	private TMP_Text _summaryIncome;

	[SerializeField]
	private TMP_Text _summaryExpenses;

	[SerializeField]
	private TMP_Text _summaryTopIncomeType;

	[SerializeField]
	private TMP_Text _summaryTopIncomeAmount;

	[SerializeField]
	private TMP_Text _summaryTopExpenseType;

	[SerializeField]
	private TMP_Text _summaryTopExpenseAmount;

	/// <summary>
	/// Yearly summary widgets are split into separate lists for containers, titles, amounts and bar
	/// fills, so each list is filled in the inspector on its own.
	/// </summary>
	[SerializeField]
	private List<GameObject> _summaryYearlyContainers;

	[SerializeField]
	private List<TMP_Text> _summaryYearlyTitles;

	[SerializeField]
	private List<TMP_Text> _summaryYearlyIncomes;

	[SerializeField]
	private List<TMP_Text> _summaryYearlyExpenses;

	[SerializeField]
	private List<Image> _summaryYearlyIncomeBarFills;

	[SerializeField]
	private List<Image> _summaryYearlyExpenseBarFills;

	[SerializeField]
	private List<Color> _pieChartOrderedColours;

	[SerializeField]
	private UIButton _incomeAllButton;

	[SerializeField]
	private UIButton _incomeTuitionButton;

	[SerializeField]
	private UINavigationFocus _incomeAllInitialFocus;

	[SerializeField]
	private UINavigationFocus _incomeTuitionInitialFocus;

	[SerializeField]
	private List<FinanceMenuBudgetString> _incomeTextObjects;

	[SerializeField]
	private FinanceMenuBudgetString _incomeBungleBonusTextObject;

	[SerializeField]
	private FinanceMenuBudgetString _incomeSocialBonusTextObject;

	[SerializeField]
	private FinanceMenuBudgetString _patientTreatmentTextObject;

	[SerializeField]
	private List<Image> _incomeBarSegmentImages;

	[SerializeField]
	private GameObject _incomePieChartContainer;

	[SerializeField]
	private GameObject _incomeTuitionScrollViewContainer;

	[SerializeField]
	private ScrollViewContent _scrollViewContent;

	[SerializeField]
	private OverviewFinanceTuitionIncomeEntry _prefabTuitionIncomeItem;

	[SerializeField]
	private UIButton _expenseAllButton;

	[SerializeField]
	private UIButton _expenseWagesButton;

	[SerializeField]
	private UINavigationFocus _expenseAllInitialFocus;

	[SerializeField]
	private UINavigationFocus _expenseWagesInitialFocus;

	[SerializeField]
	private List<FinanceMenuBudgetString> _expenseTextObjects;

	[SerializeField]
	private List<Image> _expenseTextBackgrounds;

	[SerializeField]
	private List<FinanceMenuExpenseWagesString> _expenseWagesTextObjects;

	[SerializeField]
	private List<Image> _expenseWagesTextBackgrounds;

	[SerializeField]
	private List<Image> _expenseBarSegmentImages;

	[SerializeField]
	private GameObject _expenseChartContainer;

	private EState _currentState;

	private List<TuitionIncomeEntryData> _data;

	private bool _refocusSelection;

	private UINavigationFocus _lastKnownFocus;

	private void Awake()
	{
	}

	public override void Setup()
	{
	}

	public override void Activate()
	{
	}

	public override void Deactivate()
	{
	}

	public override void UpdateInput(ref UINavigationFocus currentFocus)
	{
	}

	public void OnSelectSummary()
	{
	}

	public void OnSelectIncomeAll()
	{
	}

	/// <summary>
	/// Static, so it works only on what it is passed: one budget row, the finance manager, a list
	/// of income values and a list of backgrounds, and reads no field of the menu.
	/// </summary>
	private static void AddAndSetBudgetTextObject(FinanceMenuBudgetString textObject, FinanceManager financeManager, List<long> incomeValues, List<Image> textBackGrounds)
	{
	}

	public void OnSelectIncomeTution()
	{
	}

	public void OnSelectExpenseAll()
	{
	}

	public void OnSelectExpenseWages()
	{
	}

	/// <summary>
	/// itemBackgrounds is optional and defaults to null, so the method can be called with segment
	/// images and values alone.
	/// </summary>
	private void UpdatePieChart(List<Image> segmentImages, List<long> values, List<Image> itemBackgrounds = null)
	{
	}

	private void UpdateSummaryData()
	{
	}

	/// <summary>
	/// As written, this IScrollViewContentDataProvider member reports zero items, and GetItemPrefab
	/// and GetItemData return null.
	/// </summary>
	public int GetItemDataCount()
	{
		return 0;
	}

	public ScrollViewItem GetItemPrefab()
	{
		return null;
	}

	public ScrollViewItem.IData GetItemData(int index)
	{
		return null;
	}

	public void OnItemCreated(ScrollViewItem item)
	{
	}

	private void OnItemsRefreshed()
	{
	}
}
