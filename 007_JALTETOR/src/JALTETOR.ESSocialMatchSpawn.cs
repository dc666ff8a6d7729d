/*
 * Unity ECS system that tracks one DynamicInteractionHandle per SocialMatchTuple, alongside a
 * managed settings table keyed by int, a DynamicInteractionManager reference and a list of tuples.
 * RequestItemSpawn takes a match and a manager and returns the same handle type that _handles
 * stores.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core;
using static BELLENO.Core.Platform;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    [AttributeAttribute(Name = "UpdateAfterAttribute", RVA = "0x106B80", Offset = "0x106180")]
    [TokenAttribute(Token = "0x20009AE")]
    public class ESSocialMatchSpawn : SystemBase, ISystemPauseWithGame, ISystemPostLoad, ISystemPostDestroy
    {
        [TokenAttribute(Token = "0x40025F5")]
        [FieldOffsetAttribute(Offset = "0x18")]
        private Dictionary<SocialMatchTuple, DynamicInteractionHandle> _handles;

        [TokenAttribute(Token = "0x40025F6")]
        [FieldOffsetAttribute(Offset = "0x20")]
        private Dictionary<int, SocialMatchmakingManagedSettings> _managedSettings;

        [TokenAttribute(Token = "0x40025F7")]
        [FieldOffsetAttribute(Offset = "0x28")]
        private DynamicInteractionManager _interactionManager;

        [TokenAttribute(Token = "0x40025F8")]
        [FieldOffsetAttribute(Offset = "0x30")]
        private List<SocialMatchTuple> _removeList;

        [TokenAttribute(Token = "0x600259A")]
        [AddressAttribute(RVA = "0x152C770", Offset = "0x152B170", VA = "0x18152C770", Slot = "5")]
        protected override void OnCreate()
        {
        }

        [TokenAttribute(Token = "0x600259B")]
        [AddressAttribute(RVA = "0x152EFA0", Offset = "0x152D9A0", VA = "0x18152EFA0", Slot = "14")]
        public void OnPostLoad()
        {
        }

        [TokenAttribute(Token = "0x600259C")]
        [AddressAttribute(RVA = "0x152F400", Offset = "0x152DE00", VA = "0x18152F400", Slot = "15")]
        public void OnPostDestroy()
        {
        }

        [TokenAttribute(Token = "0x600259D")]
        [AddressAttribute(RVA = "0x152F4A0", Offset = "0x152DEA0", VA = "0x18152F4A0", Slot = "13")]
        protected override void OnUpdate()
        {
        }

        [TokenAttribute(Token = "0x600259E")]
        [AddressAttribute(RVA = "0x152FFB0", Offset = "0x152E9B0", VA = "0x18152FFB0")]
        private DynamicInteractionHandle RequestItemSpawn([System.Runtime.InteropServices.In] ref SocialMatchTuple match, DynamicInteractionManager dynamicInteractionManager)
        {
            return null;
        }
    }
}
