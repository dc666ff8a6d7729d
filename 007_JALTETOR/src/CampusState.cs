using System.Collections.Generic;
using JALTETOR.Save;

namespace JALTETOR
{
    /// <summary>
    /// The state of the campus being played: its floor areas, rooms and characters, and the
    /// definitions database it was built from.
    /// </summary>
    public class CampusState
    {
        private static CampusState _instance;

        private DefinitionsDatabase _definitionsDatabase;

        public readonly List<FloorAreaInstance> FloorAreas = new List<FloorAreaInstance>();

        public readonly List<RoomInstance> Rooms = new List<RoomInstance>();

        public readonly List<StaffInstance> StaffInstances = new List<StaffInstance>();

        public readonly List<StudentInstance> StudentInstances = new List<StudentInstance>();

        public static CampusState Get()
        {
            return _instance;
        }

        public DefinitionsDatabase GetDefinitionDatabase()
        {
            return _definitionsDatabase;
        }
    }
}
