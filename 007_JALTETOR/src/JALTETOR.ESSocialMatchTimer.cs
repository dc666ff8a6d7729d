/*
 * Unity ECS system with only an OnUpdate override, run each time its group updates, and marked
 * with the pause interface.
 */
using Il2CppDummyDll;
using BELLENO.Core;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    [TokenAttribute(Token = "0x20009A9")]
    public class ESSocialMatchTimer : SystemBase, ISystemPauseWithGame
    {
        [TokenAttribute(Token = "0x600258F")]
        [AddressAttribute(RVA = "0x1530700", Offset = "0x152F100", VA = "0x181530700", Slot = "13")]
        protected override void OnUpdate()
        {
        }
    }
}
