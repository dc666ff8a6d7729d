using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> The areas cut out of a wall's mesh (for doors and windows). </summary>
    public class WallClip
    {
        /// <summary> One cut-out, as a rectangle on the wall's face. </summary>
        public struct ClipArea
        {
            public Vector3 Min;
            public Vector3 Max;
        }

        public List<ClipArea> ClipAreas { get; } = new List<ClipArea>();
    }
}
