using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The running game's installation: the ping count kept per staff member (0 for none).
    /// </summary>
    public class GameInstallation
    {
        private readonly Dictionary<StaffInstance, int> _staffPings = new Dictionary<StaffInstance, int>();

        public int GetStaffPing(StaffInstance staff)
        {
            return staff != null && _staffPings.TryGetValue(staff, out int ping) ? ping : 0;
        }
    }
}
