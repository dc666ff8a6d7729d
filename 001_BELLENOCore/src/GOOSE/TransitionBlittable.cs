using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct TransitionBlittable
    {
        [SerializeField] public int StateToIndex;
        [SerializeField] public int ID;
        [SerializeField] public int EventHash;
    }
}
