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
    }
}
