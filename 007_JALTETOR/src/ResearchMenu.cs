/*
 * Animated menu that lists research projects in a scroll view and serves as that view's data
 * provider, with tabs for all, academic and commercial projects, a sort and filter panel, and a
 * set of project inspectors driven by an Animator. OpenMenu takes the room and, optionally, a
 * project to show. The four provider members give the scroll view an item count, a prefab,
 * per-index ResearchProjectData and a hook for each newly created item.
 */
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR;

public class ResearchMenu : AnimatedMenuBase, IScrollViewContentDataProvider
{
    /// <summary>
    /// Hashed once at type load so animator calls can use the int id rather than hashing the string
    /// on every use.
    /// </summary>
    private static readonly int PageParam = Animator.StringToHash("Page");

    [SerializeField]
    private Animator _animatorInspector;

    [SerializeField]
    private ScrollViewContent _scrollViewContent;

    [SerializeField]
    private ResearchMenuProjectItem _prefabItem;

    [SerializeField]
    private UITab _tabAll;

    [SerializeField]
    private UITab _tabAcademic;

    [SerializeField]
    private UITab _tabCommercial;

    [SerializeField]
    private TMP_Text _textTabTitle;

    /// <summary>
    /// Serialized set of inspectors; _inspector holds an index into this array.
    /// </summary>
    [SerializeField]
    private ResearchProjectInspector[] _inspectors;

    [SerializeField]
    private HubMenuListSortFilterUI _sortFilterUI;

    [SerializeField]
    private UIButton _generateProject;

    [SerializeField]
    private int _poolSize;

    [SerializeField]
    private HubMenuInputPrompt _inputPrompt;

    [SerializeField]
    private List<HubMenuInputPrompt.PromptData> _inputPromptData;

    private int _inspector;

    /// <summary>
    /// Project type that the current tab restricts the list to; the relevance check takes it as a
    /// parameter alongside each definition.
    /// </summary>
    private EResearchProjectType _filter;

    private RoomInstance _room;

    private ResearchProject _project;

    private ResearchProjectDefinition _projectDefinition;

    private HubMenuListSortFilter _sortFilter;

    private UITab _currentTab;

    private List<ResearchProjectData> _data;

    private ResearchProjectInspector _activeInspector;

    private HubMenuListSortFilterUI _activeFilterUI;

    private bool _projectChangedThisFrame;

    private bool _focusFirstItemOnRefresh;

    protected override bool CloseOnBackPressed => default;

    public override bool ShouldCloseOnCloseInput => default;

    public void Setup()
    {
    }

    protected override void Awake()
    {
    }

    /// <summary>
    /// researchProject defaults to null, so a caller can open the menu for a room without naming a
    /// project.
    /// </summary>
    public void OpenMenu(RoomInstance room, ResearchProject researchProject = null)
    {
    }

    public override void CloseMenu(IHUDElement requestFrom = null)
    {
    }

    public override void Destroy()
    {
    }

    private void RegisterEvents()
    {
    }

    private void UnregisterEvents()
    {
    }

    private void InputChanged(PlatformUtils.ControllerType input)
    {
    }

    private void OnSortFilterChanged()
    {
    }

    private void OnFilterAll()
    {
    }

    private void OnFilterAcademic()
    {
    }

    private void OnFilterCommercial()
    {
    }

    private void SelectTab(UITab tab, bool closeFilters = true)
    {
    }

    private bool IsResearchDefinitionRelevantForFilter(ResearchProjectDefinition definition, EResearchProjectType filter)
    {
        return default;
    }

    private void RefreshData()
    {
    }

    private void OnItemsRefreshed()
    {
    }

    private static int GetItemOrder(ResearchProjectData data)
    {
        return default;
    }

    /// <summary>
    /// definition defaults to null, so a caller can pass just the project.
    /// </summary>
    private void OnProjectSelected(ResearchProject project, ResearchProjectDefinition definition = null)
    {
    }

    private void OnKudoshAwarded(int amount)
    {
    }

    private void OnBalanceUpdated(long balance)
    {
    }

    /// <summary>
    /// These four public members implement IScrollViewContentDataProvider, through which the scroll
    /// view content asks for the item count, the item prefab, the data at an index, and notice of
    /// each created item.
    /// </summary>
    public int GetItemDataCount()
    {
        return default;
    }

    public ScrollViewItem GetItemPrefab()
    {
        return default;
    }

    public ScrollViewItem.IData GetItemData(int index)
    {
        return default;
    }

    public void OnItemCreated(ScrollViewItem scrollViewItem)
    {
    }

    private void OnStartClicked()
    {
    }

    private void OnRejectClicked()
    {
    }

    private void OnInspectorClosed(ResearchProjectInspector inspector)
    {
    }

    private void OnCloseFilters()
    {
    }

    public override void UpdateInput()
    {
    }

    private void SetFocusOn(ResearchProject researchProject)
    {
    }

    /// <summary>
    /// Starts _inspector at -1 instead of the int default of 0, because 0 would be a valid index
    /// into _inspectors.
    /// </summary>
    public ResearchMenu() =>
        _inspector = -1;
}
