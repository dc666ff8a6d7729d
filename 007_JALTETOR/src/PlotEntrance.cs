using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The entrance a plot is reached through, with the floor it stands on.
    /// </summary>
    public class PlotEntrance : MonoBehaviour
    {
        public EntranceData Data;

        public struct EntranceData
        {
            public int FloorID;
        }
    }
}
