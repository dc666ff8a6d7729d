using BELLENO.Core.Logging;
using System;
using UnityEngine;

namespace BELLENO.Core.Serialisation
{
    /// <summary>
    /// generates ids for use as identifiers for scriptable objects
    /// </summary>
    public static class AssetIDGenerator
    {
        private static readonly System.Random RandomInstance = new System.Random();
        
        public static int GenerateUniqueID()
        {
            // The upper bound of Next is exclusive, so int.MaxValue is never returned, while
            // int.MinValue can be.
            return RandomInstance.Next(int.MinValue, int.MaxValue);
        }
    }
}
