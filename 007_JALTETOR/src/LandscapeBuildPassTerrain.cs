using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The landscape build pass that makes the terrain meshes.
    /// </summary>
    public class LandscapeBuildPassTerrain : LandscapeBuildPass
    {
        protected override void RunPass(List<CombineInstance> combineInstances)
        {
        }
    }
}
