using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The landscape build pass that makes the path meshes.
    /// </summary>
    public class LandscapeBuildPassPaths : LandscapeBuildPass
    {
        protected override void RunPass(List<CombineInstance> combineInstances)
        {
        }
    }
}
