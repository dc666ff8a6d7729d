/*
 * Declares a Unity component that keeps inspector-set references for a row of filter tabs, an
 * "all" tab, a filter label, per-tab colors, a filter limit and up and down buttons, and exposes a
 * public callback that receives a list of ItemsListFilterBase objects.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class ListMenuFilters : MonoBehaviour
{
	[SerializeField]
	private Transform _rootTabs;

	[SerializeField]
	private Transform _rootBorder;

	[SerializeField]
	private IconAndTooltipTab _prefabTab;

	[SerializeField]
	private UITab _tabAll;

	[SerializeField]
	private TMP_Text _textFilter;

	[SerializeField]
	private Color[] _colorTabs;

	[SerializeField]
	private int _maxFilters;

	[SerializeField]
	private UIButton _buttonUp;

	[SerializeField]
	private UIButton _buttonDown;

	private List<UITab> _filterTabs;

	private UITab _currentTab;

	private int _filterOffset;

	/// <summary>
	/// readonly fixes only the list reference, so the list's contents can still change.
	/// </summary>
	private readonly List<ItemsListFilterBase> _emptyFilterList;

	/// <summary>
	/// This is a public delegate field rather than an event, so any caller can invoke it or replace
	/// it by assignment, and assigning it drops every handler added earlier.
	/// </summary>
	public Action<List<ItemsListFilterBase>> OnFilterSelected;

	private readonly List<ListMenuFilter> _activeFilters;

	/// <summary>
	/// Unity calls Awake once, when the component instance is loaded.
	/// </summary>
	private void Awake()
	{
	}

	public string GetTooltipText()
	{
		return null;
	}

	/// <summary>
	/// On a MonoBehaviour, Unity also calls a method named Reset in the editor, when the component
	/// is added or reset from the inspector.
	/// </summary>
	public void Reset()
	{
	}

	public void ResetTabs()
	{
	}

	public void Refresh(List<ListMenuFilter> filters)
	{
	}

	private void UpdateTabVisibility()
	{
	}

	private IconAndTooltipTab GetTab(int index, LevelPrefabPool prefabPool)
	{
		return null;
	}

	/// <summary>
	/// Being static, it reaches no instance fields, so the tab list and both callbacks come in as
	/// arguments, and onTabSelected may be null.
	/// </summary>
	private static void SelectFilterCapture(IconAndTooltipTab tab, List<ItemsListFilterBase> filters, List<UITab> filterTabs, Action<List<ItemsListFilterBase>> onFilterSelected, [CanBeNull] Action<UITab> onTabSelected)
	{
	}

	private void TabSelected(UITab selectedTab)
	{
	}

	private void SelectFilter(UITab filterTab, List<ItemsListFilterBase> filters)
	{
	}

	public void UpdateInput(InputActions.HUDActions hudActions)
	{
	}

	private void CycleFilters(int change)
	{
	}
}
