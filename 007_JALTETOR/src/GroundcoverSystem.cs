using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The ground cover painted on the landscape, by map layer index, cell and ground cover name.
    /// </summary>
    public static class GroundcoverSystem
    {
        private static readonly Dictionary<(int, int, int, string), int> _groundcover = new Dictionary<(int, int, int, string), int>();

        public static bool HasGroundcoverAtCell(int layerIndex, int x, int y, string name, out int value)
        {
            return _groundcover.TryGetValue((layerIndex, x, y, name), out value);
        }

        public static void GetGroundcoverAtCell(int layerIndex, int x, int y, string name, out int value)
        {
            _groundcover.TryGetValue((layerIndex, x, y, name), out value);
        }
    }
}
