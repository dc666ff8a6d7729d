/*
 * Shows the teacher of a room's current lesson as a single entry cloned from a hidden prefab.
 * Pressing the entry opens a HUD list of candidate teachers built from the staff list. Confirming
 * a row reassigns the lesson, sometimes as a swap with the chosen teacher's own lesson. Set stores
 * the room that Refresh reads. OpenTeacherSelectMenu records the activity that
 * AssignTeacherToActivity changes and that RefreshTeacherList compares against to reopen the menu.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR;

public class WidgetTeacherInRoom : WidgetUpdate
{
	/// <summary>
	/// Objects turned on by Refresh whenever a room is set, and turned off by Set(null).
	/// </summary>
	[SerializeField]
	private GameObject[] _rootDontDestroy;

	[SerializeField]
	private WidgetStaffInRoomEntry _prefabEntry;

	private RoomInstance _room;

	/// <summary>
	/// The activity the select menu was last opened for.
	/// </summary>
	private AcademicActivityInstance _activity;

	private WidgetStaffInRoomEntry _staffEntry;

	/// <summary>
	/// Null while no staff entry exists, for example when the room has no lesson.
	/// </summary>
	public override UINavigationFocus MainFocus
	{
		get
		{
			if (_staffEntry != null)
			{
				return _staffEntry.MainFocus;
			}
			return null;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		_prefabEntry.gameObject.SetActive(value: false);
	}

	public void Set(RoomInstance room)
	{
		// With a null room, Refresh skips all its work, so any existing staff entry is left as it
		// is.
		if (room == null && _rootDontDestroy != null)
		{
			GameObject[] rootDontDestroy = _rootDontDestroy;
			foreach (GameObject gameObject in rootDontDestroy)
			{
				if (gameObject != null)
				{
					gameObject.SetActive(value: false);
				}
			}
		}
		_room = room;
		Refresh();
	}

	public override void Refresh()
	{
		if (_room != null)
		{
			if (_rootDontDestroy != null)
			{
				GameObject[] rootDontDestroy = _rootDontDestroy;
				foreach (GameObject gameObject in rootDontDestroy)
				{
					if (gameObject != null)
					{
						gameObject.SetActive(value: true);
					}
				}
			}
			RefreshTeacherList();
			// The base refresh runs after the entry is rebuilt.
			base.Refresh();
		}
	}

	private void RefreshTeacherList()
	{
		if (_staffEntry != null)
		{
			// The single entry is hidden and destroyed, and GetInstance then creates a new one,
			// because it only reuses a non-null field.
			_staffEntry.gameObject.SetActive(value: false);
			UnityEngine.Object.Destroy(_staffEntry.gameObject);
			_staffEntry = null;
		}
		// Only the room's first activity is considered, and it must be a Lesson. An empty activity
		// list leaves no entry.
		if (_room == null || _room.Data.Activities.Count <= 0 || _room.Data.Activities[0].academicActivityType != AcademicActivityType.Lesson)
		{
			return;
		}
		LessonInstance lessonInstance = (LessonInstance)_room.Data.Activities[0];
		if (!(lessonInstance != null))
		{
			return;
		}
		_staffEntry = GetInstance(0);
		// OpenTeacherSelectMenu is handed to the entry as its callback, which links the entry to
		// the select menu.
		_staffEntry.Set(lessonInstance.teacher, OpenTeacherSelectMenu, playAnimOnStart: false);
		_staffEntry.ActivateInput();
		// The label uses the first teacher tag with "Subject" removed, so "SubjectMaths" becomes
		// "Maths". With no usable tag, it uses the year group of the first assigned class.
		if (lessonInstance.TeacherTags != null && lessonInstance.TeacherTags.Length != 0 && lessonInstance.TeacherTags[0] != "")
		{
			_staffEntry.SetText(lessonInstance.TeacherTags[0].Replace("Subject", ""));
		}
		else
		{
			_staffEntry.SetText(lessonInstance.AssignedClasses[0].yearGroup.ToString());
		}
		// After an assignment, Refresh reaches this point with the same lesson, so the select menu
		// is reopened with fresh rows.
		if (_activity != null && _activity == lessonInstance)
		{
			OpenTeacherSelectMenu(lessonInstance);
		}
		GDSR_HUD_STAFF_IN_ROOM_ASSIGN_SUCCESS.Done(_room);
	}

	/// <summary>
	/// The index is ignored. The cached entry is returned, or a new clone is made when none exists.
	/// </summary>
	private WidgetStaffInRoomEntry GetInstance(int index)
	{
		if (_staffEntry == null)
		{
			_staffEntry = UnityEngine.Object.Instantiate(_prefabEntry, _prefabEntry.transform.position, _prefabEntry.transform.rotation, _prefabEntry.transform.parent);
		}
		return _staffEntry;
	}

	private void OpenTeacherSelectMenu(AcademicActivityInstance activity)
	{
		// Both staff contexts are closed before the list is rebuilt.
		ApplicationManager.instance.HUD.GetCustomContext(HUDManager.CustomContextType.StaffInRoom).Close();
		ApplicationManager.instance.HUD.GetCustomContext(HUDManager.CustomContextType.StaffInRoomSelect).Close();
		_activity = activity;
		List<StaffInstance> unassignedTeachers = new List<StaffInstance>();
		List<StaffInstance> otherRoomTeachers = new List<StaffInstance>();
		List<StaffInstance> thisRoomTeachers = new List<StaffInstance>();
		// Teachers are split by their current room: no room, another room, or this room. Rows are
		// built only from the first two groups.
		for (int i = 0; i < ApplicationManager.instance.Staff.StaffList.m_List.Count; i++)
		{
			if (ApplicationManager.instance.Staff.StaffList.m_List[i].IsTeacher())
			{
				if (ApplicationManager.instance.Staff.StaffList.m_List[i].GetCurrentRoom() == null)
				{
					unassignedTeachers.Add(ApplicationManager.instance.Staff.StaffList.m_List[i]);
				}
				else if (ApplicationManager.instance.Staff.StaffList.m_List[i].GetCurrentRoom() != _room)
				{
					otherRoomTeachers.Add(ApplicationManager.instance.Staff.StaffList.m_List[i]);
				}
				else
				{
					thisRoomTeachers.Add(ApplicationManager.instance.Staff.StaffList.m_List[i]);
				}
			}
		}
		List<StaffInstance> listedTeachers = new List<StaffInstance>();
		// The entries fill slots from zero with the "none" entry directly after them; the array
		// holds room for every possible row and is trimmed once the rows are known.
		HUDEntryData[] entries = new HUDEntryData[unassignedTeachers.Count + otherRoomTeachers.Count * ApplicationManager.instance.Date.NumTimetableBlocks + 1];
		int unassignedRowCount = 0;
		for (int j = 0; j < unassignedTeachers.Count; j++)
		{
			// Only teachers with a non-empty substitution reason get a row, and that reason
			// becomes the row's subText. The activity is cast to LessonInstance here.
			string availableSubstitutionReason = unassignedTeachers[j].GetAvailableSubstitutionReason((LessonInstance)_activity);
			// The range asks for one more entry than there are blocks, but only the first
			// NumTimetableBlocks entries are read.
			IList<LessonInstance> currentTimeTableRange = unassignedTeachers[j].GetCurrentTimeTableRange(ApplicationManager.instance.Date.Day(), ApplicationManager.instance.Date.NumTimetableBlocks + 1);
			if (!string.IsNullOrEmpty(availableSubstitutionReason))
			{
				entries[unassignedRowCount].text = unassignedTeachers[j].GetNameAsString();
				// Status 1 marks rows for unassigned teachers, status 2 marks other-room rows, and
				// status 0 marks the none row.
				entries[unassignedRowCount].status = 1;
				entries[unassignedRowCount].subText = availableSubstitutionReason;
				entries[unassignedRowCount].subText2 = "";
				// Each block contributes its room name or " - - - -", joined by " / ". With three
				// blocks this gives, for example, "A / - - - - / B".
				for (int k = 0; k < ApplicationManager.instance.Date.NumTimetableBlocks; k++)
				{
					if (currentTimeTableRange[k] != null && currentTimeTableRange[k].room != null)
					{
						entries[unassignedRowCount].subText2 += currentTimeTableRange[k].room.RoomName;
					}
					else
					{
						entries[unassignedRowCount].subText2 += " - - - -";
					}
					if (k < ApplicationManager.instance.Date.NumTimetableBlocks - 1)
					{
						entries[unassignedRowCount].subText2 += " / ";
					}
				}
				listedTeachers.Add(unassignedTeachers[j]);
				unassignedRowCount++;
			}
		}
		int otherRoomRowCount = 0;
		for (int l = 0; l < otherRoomTeachers.Count; l++)
		{
			string availableSubstitutionReason = otherRoomTeachers[l].GetAvailableSubstitutionReason((LessonInstance)_activity);
			IList<LessonInstance> currentTimeTableRange = otherRoomTeachers[l].GetCurrentTimeTableRange(ApplicationManager.instance.Date.Day(), ApplicationManager.instance.Date.NumTimetableBlocks + 1);
			if (string.IsNullOrEmpty(availableSubstitutionReason))
			{
				continue;
			}
			// One row is added for each block whose lesson is in the teacher's current room, so a
			// teacher can appear several times. listedTeachers gets the teacher each time, which
			// keeps its indices aligned with the rows.
			for (int m = 0; m < ApplicationManager.instance.Date.NumTimetableBlocks; m++)
			{
				if (currentTimeTableRange[m] != null && currentTimeTableRange[m].room == otherRoomTeachers[l].GetCurrentRoom())
				{
					entries[unassignedRowCount + otherRoomRowCount].text = otherRoomTeachers[l].GetNameAsString();
					entries[unassignedRowCount + otherRoomRowCount].status = 2;
					entries[unassignedRowCount + otherRoomRowCount].subText = availableSubstitutionReason;
					entries[unassignedRowCount + otherRoomRowCount].subText2 = "";
					for (int n = 0; n < ApplicationManager.instance.Date.NumTimetableBlocks; n++)
					{
						string ownRoomName = "";
						string blockText = "";
						if (currentTimeTableRange[n] != null && currentTimeTableRange[n].room != null)
						{
							// The block text is the room name when the room differs from the
							// teacher's own or the block is the matching block m. Other blocks in
							// the teacher's own room show "SWAP", and blocks with no lesson or
							// room show "FREE".
							if (currentTimeTableRange[n].room != otherRoomTeachers[l].GetCurrentRoom() || n == m)
							{
								blockText = currentTimeTableRange[n].room.RoomName;
							}
							else
							{
								ownRoomName = currentTimeTableRange[n].room.RoomName;
								blockText = "SWAP";
							}
						}
						else
						{
							blockText = "FREE";
						}
						entries[unassignedRowCount + otherRoomRowCount].subText2 += blockText;
						if (!string.IsNullOrEmpty(ownRoomName))
						{
							entries[unassignedRowCount + otherRoomRowCount].subText2 = ownRoomName;
						}
						if (n < ApplicationManager.instance.Date.NumTimetableBlocks - 1)
						{
							entries[unassignedRowCount + otherRoomRowCount].subText2 += " / ";
						}
					}
					listedTeachers.Add(otherRoomTeachers[l]);
					otherRoomRowCount++;
				}
			}
		}
		HUDEntryData noneEntry = default(HUDEntryData);
		// The none row confirms through its own delegate. It refreshes the WidgetStaffInRoom found
		// on the entry's parent or above it, then closes the menu, and leaves the lesson's teacher
		// unchanged.
		noneEntry.onConfirm = delegate
		{
			WidgetStaffInRoom widgetStaffInRoom = GetInstance(0).gameObject.transform.parent.GetComponent<WidgetStaffInRoom>();
			if (widgetStaffInRoom == null)
			{
				widgetStaffInRoom = GetInstance(0).gameObject.transform.GetComponentInParent<WidgetStaffInRoom>();
			}
			widgetStaffInRoom.Refresh();
			CloseTeacherSelectMenu();
		};
		noneEntry.text = "$HUD_TEACHER_NONE";
		noneEntry.status = 0;
		noneEntry.subText = "";
		noneEntry.subText2 = "";
		// The array is trimmed to the real row count plus one, so the none row lands at the last
		// index. For example, 3 unassigned rows plus 2 other-room rows puts it at index 5.
		Array.Resize(ref entries, unassignedRowCount + otherRoomRowCount + 1);
		entries[unassignedRowCount + otherRoomRowCount] = noneEntry;
		HUDListData initialData = default(HUDListData);
		initialData.onClose = delegate
		{
			ApplicationManager.instance.HUD.CloseCustomContext(HUDManager.CustomContextType.StaffInRoomSelect);
		};
		initialData.onConfirm = delegate(int index)
		{
			// The last index is the "none" entry, and listedTeachers follows the same order as the array,
			// so each index points at the teacher shown in that row.
			if (index >= 0 && index < listedTeachers.Count)
			{
				AssignTeacherToActivity(listedTeachers[index]);
			}
		};
		initialData.entryData = entries;
		initialData.background = HUDBackground.SelectBackground;
		initialData.bottomBarText = "$HUD_SELECT_STAFF";
		initialData.title = "$HUD_STAFF";
		initialData.currentIndex = 0;
		HUDContext hudContext = ApplicationManager.instance.HUD.GetList();
		hudContext.SetWindowed(useRoomLighting: false);
		hudContext.SetBackdropMode(HUDContext.BackdropMode.Transparent, enableNavigation: false);
		hudContext.SetData(initialData, HUDContext.Layer.Layer1, forceSetData: true);
		// Tagging the list as StaffInRoomSelect is how the close calls and GetCustomContext find
		// it again.
		hudContext.SetActive(HUDContext.Layer.Layer1, true, HUDManager.CustomContextType.StaffInRoomSelect);
		UINavigationManager.SetFocus(UINavigationManager.Instance?.BackgroundNavigationFocus);
		ApplicationManager.instance.HUD.BlockRect = new Rect(0f, 0f, 1f, 0.99f);
	}

	/// <summary>
	/// The select list closes instantly. The room panel context is only deactivated in Adventure
	/// scenes and closed instantly in any other scene.
	/// </summary>
	private static void CloseTeacherSelectMenu()
	{
		ApplicationManager.instance.HUD.GetCustomContext(HUDManager.CustomContextType.StaffInRoomSelect).Close(HUDContext.Layer.Layer1, closeInstantly: true);
		if (ApplicationManager.instance.SceneType == GameState.SceneType.Adventure)
		{
			ApplicationManager.instance.HUD.GetCustomContext(HUDManager.CustomContextType.StaffInRoom).SetActive(HUDContext.Layer.Layer1, false);
		}
		else
		{
			ApplicationManager.instance.HUD.GetCustomContext(HUDManager.CustomContextType.StaffInRoom).Close(HUDContext.Layer.Layer1, closeInstantly: true);
		}
	}

	private void AssignTeacherToActivity(StaffInstance staff)
	{
		// Nothing happens unless the stored activity is a lesson and the chosen staff member is a
		// teacher.
		if (_activity == null || _activity.academicActivityType != AcademicActivityType.Lesson)
		{
			return;
		}
		LessonInstance lessonInstance = (LessonInstance)_activity;
		if (!(lessonInstance != null) || staff == null || !staff.IsTeacher())
		{
			return;
		}
		StaffInstance previousTeacher = lessonInstance.teacher;
		if (previousTeacher != null)
		{
			// The previous teacher's covering is cleared, and any substitutions the chosen teacher
			// recorded earlier are dropped.
			previousTeacher.SetIsCovering(null, BaseInstance.COVERING_GROUP.ACTIVITY);
			if (staff.SubstitutedActivities != null && staff.SubstitutedActivities.Count > 0)
			{
				staff.SubstitutedActivities.Clear();
			}
			LessonInstance originalLessonToSwapWith = staff.GetOriginalLessonToSwapWith(lessonInstance);
			IList<LessonInstance> currentTimeTableRange = staff.GetCurrentTimeTableRange(ApplicationManager.instance.Date.Day(), ApplicationManager.instance.Date.NumTimetableBlocks + 1);
			// Swap path: the chosen teacher has an original lesson with a room, and the previous
			// teacher teaches that lesson's subject. The two teachers then exchange lessons.
			if (originalLessonToSwapWith != null && originalLessonToSwapWith.room != null)
			{
				if (previousTeacher.IsTeachingSubjectArea(originalLessonToSwapWith.Subject))
				{
					ApplicationManager.instance.Staff.ReAssignAcademicActivity(lessonInstance, staff, ignoreErrors: false, ignoreRoomErrors: true);
					ApplicationManager.instance.Staff.ReAssignAcademicActivity(originalLessonToSwapWith, previousTeacher, ignoreErrors: false, ignoreRoomErrors: true);
					// A substitution is only recorded in Planning scenes outside real time, and
					// only when the chosen teacher's lesson at the current time block is the
					// swapped lesson.
					if (ApplicationManager.instance.SceneType == GameState.SceneType.Planning && !ApplicationManager.instance.Date.InRealTime && currentTimeTableRange[ApplicationManager.instance.Date.Time()] == originalLessonToSwapWith)
					{
						GDSR_HUD_STAFF_IN_ROOM_ASSIGN_SUCCESS.Done(lessonInstance.room);
						previousTeacher.SubstitutedActivities.Add(lessonInstance);
						previousTeacher.SubstitutedAtLocation = originalLessonToSwapWith.room;
					}
					// Refresh rebuilds the entry and, because the activity still matches, reopens
					// the select menu.
					Refresh();
					return;
				}
			}
			// Without a swap, the lesson simply moves to the chosen teacher. In Planning scenes
			// the previous teacher records the substitution at this room.
			ApplicationManager.instance.Staff.ReAssignAcademicActivity(lessonInstance, staff, ignoreErrors: false, ignoreRoomErrors: true);
			if (ApplicationManager.instance.SceneType == GameState.SceneType.Planning)
			{
				previousTeacher.SubstitutedActivities.Add(lessonInstance);
				previousTeacher.SubstitutedAtLocation = _room;
			}
			Refresh();
		}
		else
		{
			if (staff.SubstitutedActivities.Count > 0)
			{
				staff.SubstitutedActivities.Clear();
			}
			LessonInstance originalLessonToSwapWith = staff.GetOriginalLessonToSwapWith(lessonInstance);
			// With no previous teacher, the chosen teacher's own lesson is left with no teacher
			// after the swap.
			if (originalLessonToSwapWith != null && originalLessonToSwapWith.room != null)
			{
				ApplicationManager.instance.Staff.ReAssignAcademicActivity(lessonInstance, staff, ignoreErrors: false, ignoreRoomErrors: true);
				ApplicationManager.instance.Staff.ReAssignAcademicActivity(originalLessonToSwapWith, null, ignoreErrors: false, ignoreRoomErrors: true);
				Refresh();
				return;
			}
			// In Planning scenes the chosen teacher is recorded as substituting in this room
			// before the lesson is reassigned.
			if (ApplicationManager.instance.SceneType == GameState.SceneType.Planning)
			{
				staff.SubstitutedActivities.Add(lessonInstance);
				staff.SubstitutedAtLocation = _room;
			}
			ApplicationManager.instance.Staff.ReAssignAcademicActivity(lessonInstance, staff, ignoreErrors: false, ignoreRoomErrors: true);
			Refresh();
		}
	}

	public override void Destroy()
	{
		base.Destroy();
	}
}
