using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The running application as the staff HUD reaches it: the HUD, the staff, the date and the
    /// kind of scene being played.
    /// </summary>
    public class ApplicationManager
    {
        public static ApplicationManager instance { get; set; } = new ApplicationManager();

        public HUDManager HUD => HUDManager.Instance;

        public StaffContext Staff { get; } = new StaffContext();

        public DateContext Date { get; } = new DateContext();

        public InputContext Input { get; } = new InputContext();

        public SFXContext SFX { get; } = new SFXContext();

        public GameState.SceneType SceneType { get; set; }

        /// <summary>
        /// The campus staff (those StaffManager holds) and the assignment of teachers to lessons.
        /// </summary>
        public class StaffContext
        {
            public StaffListView StaffList { get; } = new StaffListView();

            public void ReAssignAcademicActivity(LessonInstance lesson, StaffInstance teacher, bool ignoreErrors, bool ignoreRoomErrors)
            {
                lesson.Teacher = teacher;
            }
        }

        public class StaffListView
        {
            private static readonly List<StaffInstance> NoStaff = new List<StaffInstance>();

            public List<StaffInstance> m_List => StaffManager.Instance != null ? StaffManager.Instance.StaffInstances : NoStaff;
        }

        /// <summary>
        /// The day and the timetable block of the simulation's clock (one block an hour).
        /// </summary>
        public class DateContext
        {
            public int NumTimetableBlocks = 24;

            public bool InRealTime;

            public int Day() => Sim.CalculateCurrentDay();

            public int Time() => (int)Sim.GetHours();
        }

        /// <summary>
        /// Menu actions read by widgets. No device is bound to them, so none is ever
        /// performed or clicked and Move reads zero.
        /// </summary>
        public class InputContext
        {
            public bool WasPerformedThisFrame(InputDefines.Action action) => false;

            public bool WasClickedThisFrame(InputDefines.Action action) => false;

            public UnityEngine.Vector2 ReadVector2(InputDefines.Action action) => UnityEngine.Vector2.zero;
        }

        /// <summary>
        /// Menu sound effects; playing one does nothing.
        /// </summary>
        public class SFXContext
        {
            public void PlaySFX(SFXDefines.ID id)
            {
            }
        }
    }
}
