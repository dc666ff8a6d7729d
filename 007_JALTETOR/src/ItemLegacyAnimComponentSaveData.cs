using MessagePack;
using CalviZa;
using UnityEngine;

#nullable enable

namespace JALTETOR
{
    /// <summary>
    /// Animation state saved for items using the older open/close component.
    /// </summary>
    public struct ItemLegacyAnimComponentSaveData : IAnimComponentSaveData
    {
        public OpenStatus OpenStatus;
        public bool OpenGoal; // not yet initialised: true for open, false for closed
    }
}
