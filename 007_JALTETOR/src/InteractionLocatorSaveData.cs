/*
 * Saved state of one interaction locator: its name hash and whether it is reachable.
 */
#nullable enable

using MessagePack;
using JALTETOR;
using UnityEngine;
using CalviZa;

namespace JALTETOR
{
    public struct InteractionLocatorSaveData
    {
        public int LocatorNameHash;
        public bool IsReachable;
    }
}
