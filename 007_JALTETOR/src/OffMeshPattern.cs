using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A named off-mesh area pattern: its navigation area index and the objects that lie in its shape.
    /// </summary>
    public class OffMeshPattern
    {
        public string Name;

        public int Index;

        public List<GameObject> PointsInShape = new List<GameObject>();
    }
}
