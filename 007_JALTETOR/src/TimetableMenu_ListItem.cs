/*
 * Scroll-view row for one room in the timetable. It shows the room name and icon, a missing-room
 * marker, staff and student photos, a favourite button, and a strip of period blocks spaced and
 * padded by serialized settings. A nested serializable class pairs a background Image with a
 * normal and a proxy colour, and its Setup takes the room's list data. Callers subscribe to
 * OnSelected, an Action that takes an int and a bool.
 */
using System;
using TMPro;
using JALTETOR.BuildEvents;
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class TimetableMenu_ListItem : ScrollViewItem
{
	[Serializable]
	private class TimetableBackgroundImage
	{
		[SerializeField]
		private Image _image;

		[SerializeField]
		private Color _normalColour;

		[SerializeField]
		private Color _proxyColour;

		public void Setup(TimetableListData_Room roomData)
		{
		}
	}

	[SerializeField]
	private UIButton _buttonTab;

	[SerializeField]
	private TooltipSpawner _tooltipSpawner;

	[SerializeField]
	private Transform _rootRoom;

	[SerializeField]
	private TMP_Text _textRoomName;

	[SerializeField]
	private TimetableBackgroundImage _backgroundPeriods;

	[SerializeField]
	private Image _iconRoom;

	[SerializeField]
	private Transform _rootMissingRoom;

	[SerializeField]
	private Transform _rootStaff;

	[SerializeField]
	private TMP_Text _textStaffName;

	[SerializeField]
	private StaffPhotoUI _photoStaff;

	[SerializeField]
	private Transform _rootStudent;

	[SerializeField]
	private TMP_Text _textStudentName;

	[SerializeField]
	private StaffPhotoUI _photoStudent;

	[SerializeField]
	private UIButton _buttonFavorite;

	[SerializeField]
	private RectTransform _rootPeriods;

	[SerializeField]
	private TimetableMenu_ListItemBlock _prefabBlock;

	[SerializeField]
	private float _spacingBlock;

	[SerializeField]
	private RectOffset _paddingBlock;

	[SerializeField]
	private int _maximumActivityDuration;

	/// <summary>
	/// Public delegate field rather than an event, so any holder can invoke it or overwrite it.
	/// Assigning with = drops every earlier subscriber.
	/// </summary>
	public Action<int, bool> OnSelected;

	[SerializeField]
	private TimetableMenu_ListItemBlock[] _periods;

	private CampusEventManager _campusEventManager;

	private TimetableListData _currentData;

	private SpriteAsyncOperationHandle _iconRoomOperationHandle;

	private bool _isAValidRoomForEvent;

	/// <summary>
	/// Always null, so the row offers no navigation focus of its own.
	/// </summary>
	public override UINavigationFocus NavigationFocus => null;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public override void Reset()
	{
	}

	public override void Refresh(IData dataIn)
	{
	}

	private void OnBlockSelected(int period)
	{
	}

	private void OnTooltip(Tooltip tooltip)
	{
	}

	public override void OnNavigationSet(ScrollViewItem up, ScrollViewItem down, ScrollViewItem left, ScrollViewItem right)
	{
	}

	private TimetableMenu_ListItemBlock GetLastActivePeriod(TimetableMenu_ListItem listItem, int startIndex, out int foundIndex)
	{
		foundIndex = default(int);
		return null;
	}

	private void OnRoomOpen(Open e)
	{
	}

	private void OnRoomClose(Close e)
	{
	}
}
