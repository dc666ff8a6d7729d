/*
 * Declares a menu that places timeline periods, events, months and a present marker under four
 * inspector roots. It keeps a current and a next Timetable, each paired with arrays of period and
 * event elements. It overrides the menu's open, input, update, visibility and destroy hooks, and
 * has handlers named for year start, year end and timetable change.
 */
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class TimelineUI : MenuBase
{
	[SerializeField]
	private RectTransform _rootPeriods;

	[SerializeField]
	private RectTransform _rootEvents;

	[SerializeField]
	private RectTransform _rootMonths;

	[SerializeField]
	private RectTransform _rootPresent;

	[SerializeField]
	private InputDeviceFilterComponent _inputPrompt;

	private Timetable _timetable;

	private Timetable _nextTimetable;

	private TimelineEventUI[] _events;

	private TimelinePeriodUI[] _periods;

	public override void OpenMenu()
	{
	}

	public override void UpdateInput()
	{
	}

	public void Setup()
	{
	}

	protected override void OnDestroy()
	{
	}

	/// <summary>
	/// Taking the array by ref lets the method assign a new array straight into the caller's field.
	/// </summary>
	private void CreatePeriods(ref TimelinePeriodUI[] periods, bool currentTimetable)
	{
	}

	private void CreateEvents(ref TimelineEventUI[] events)
	{
	}

	private void OnYearStart(int year)
	{
	}

	private void OnYearEnd(int year)
	{
	}

	private void OnTimetableChanged()
	{
	}

	protected override void Update()
	{
	}

	private void UpdatePeriods(TimelinePeriodUI[] periods, Timetable timetable)
	{
	}

	private void UpdateEvents(TimelineEventUI[] events, Timetable timetable)
	{
	}

	public UINavigationFocus FindInitialFocus()
	{
		return null;
	}

	private void BuildNavigation()
	{
	}

	protected override void SetVisible(bool visible)
	{
	}
}
