using UnityEngine;

namespace JALTETOR
{
    /// <summary> The timetable menu, listing the timetables of students, staff and rooms by tab. </summary>
    public class TimetableMenu : MonoBehaviour
    {
        public enum Tab
        {
            Students,
            Staff,
            Rooms
        }

        public Tab CurrentTab { get; private set; }

        /// <summary> True while the list is being scrolled. </summary>
        public bool Scrolling { get; set; }

        public void SelectTab(Tab tab)
        {
            CurrentTab = tab;
        }

        /// <summary> While locked, the cells take no input. </summary>
        public bool Locked { get; set; }

        /// <summary> The year (offset from the current one) the timetable shows. </summary>
        public int SelectedYear { get; set; }

        public bool TryGetOverlapValue(int period, int year, out bool validRoomForEvent, out bool eventOverlap, out AcademicActivityInstance activity, out CampusEventInstance campusEvent)
        {
            // Nothing in the menu records overlaps between activities and campus events yet.
            validRoomForEvent = false;
            eventOverlap = false;
            activity = null;
            campusEvent = null;
            return false;
        }

        /// <summary> The cell whose tooltip is showing. </summary>
        public BELLENO.Core.UI.UIButton TooltipButton { get; private set; }
        public int TooltipYearOffset { get; private set; }
        public int TooltipPeriod { get; private set; }
        public AcademicActivityInstance TooltipActivity { get; private set; }
        public CampusEventInstance TooltipCampusEvent { get; private set; }

        public void ShowTooltip(int yearOffset, int period, int selectedYear, AcademicActivityInstance activity, CampusEventInstance campusEvent, bool validRoomForEvent, BELLENO.Core.UI.UIButton button)
        {
            TooltipYearOffset = yearOffset;
            TooltipPeriod = period;
            TooltipActivity = activity;
            TooltipCampusEvent = campusEvent;
            TooltipButton = button;
        }
    }
}
