/*
 * Declares a WidgetUpdate subclass that keeps serialized references to a staff-count row (decrease
 * and increase buttons, a count label, a root transform), a set of objects under _rootDontDestroy
 * and an entry prefab. It also holds per-room state: the room, a job limit, a job definition, two
 * staff lists, the entry widgets and two navigation focuses. Set takes the room, and the overrides
 * of Refresh, Destroy and the navigation setters connect the widget to the UI framework.
 */
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class WidgetStaffInRoom : WidgetUpdate
	{
		private void InitialiseExtraStaff()
		{
		}

		private void OnIncreaseStaff()
		{
		}

		private void OnDecreaseStaff()
		{
		}

		public override void Refresh()
		{
		}

		private void RefreshStaffList()
		{
		}

		private WidgetStaffInRoomEntry GetInstance(int index, LevelPrefabPool prefabPool)
		{
			return default;
		}

		private void OpenStaffSelectMenu(StaffJobInstance job)
		{
		}

		private void UnassignJob(StaffJobInstance job)
		{
		}

		private void AssignStaffToJob(StaffInstance staff, StaffJobInstance job)
		{
		}

		private void ModifyNumberOfJobs(int count, RoomInstance room)
		{
		}

		public override void Destroy()
		{
		}

		private void RefreshNavigation()
		{
		}

		public override void SetNavigationOnDown(UINavigationFocus focus)
		{
		}

		public override void SetNavigationOnUp(UINavigationFocus focus)
		{
		}

		[SerializeField]
		private GameObject[] _rootDontDestroy;

		[SerializeField]
		private Transform _rootStaffCount;

		[SerializeField]
		private UIButton _buttonStaffDecrease;

		[SerializeField]
		private UIButton _buttonStaffIncrease;

		[SerializeField]
		private TMP_Text _textStaffCount;

		[SerializeField]
		private WidgetStaffInRoomEntry _prefabEntry;

		private RoomInstance _room;

		private int _maxJobs;

		private StaffJobDefinition _jobDefinition;

		private List<StaffInstance> _assigned1;

		private List<StaffInstance> _assigned2;

		private List<WidgetStaffInRoomEntry> _entries;

		/// <summary>
		/// Keyed by job instance, so each StaffJobInstance maps to at most one int at a time.
		/// </summary>
		private Dictionary<StaffJobInstance, int> _jobReference;

		private UINavigationFocus _upperFocus;

		private UINavigationFocus _lowerFocus;

		/// <summary>
		/// Together with _lastSelectionFocus, this stores a current and a previous selection index
		/// as plain ints.
		/// </summary>
		private int _selectionFocus;

		private int _lastSelectionFocus;

		public override UINavigationFocus MainFocus
		{
			get
			{
				return default;
			}
		}

		private UIButton _activeButton
		{
			get
			{
				return default;
			}
		}

		public void Set(RoomInstance room)
		{
		}
	}
}
