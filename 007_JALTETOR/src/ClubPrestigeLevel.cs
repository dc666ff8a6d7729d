/*
 * Serializable prestige level holding a point value; new instances start with 3 points.
 */
using BELLENO.Core;
using Unity.Mathematics;
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    [System.Serializable]
    public class ClubPrestigeLevel 
    {
        public int Points = 3;
    }
}
