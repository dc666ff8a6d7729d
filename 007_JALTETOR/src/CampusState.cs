namespace JALTETOR
{
    /// <summary>
    /// The state of the campus being played: its areas, rooms, items and the managers that run it.
    /// </summary>
    public class CampusState
    {
        private static CampusState _instance;

        public static CampusState Get()
        {
            return _instance;
        }
    }
}
