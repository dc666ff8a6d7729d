/*
 * Unity ECS system built on SystemBase that keeps a managed table of social matchmaking settings
 * keyed by int. It carries both UpdateAfter and UpdateBefore ordering attributes and implements
 * the pause, post-load and post-destroy interfaces next to the SystemBase lifecycle overrides.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    [AttributeAttribute(Name = "UpdateAfterAttribute", RVA = "0x106C20", Offset = "0x106220")]
    [AttributeAttribute(Name = "UpdateBeforeAttribute", RVA = "0x106C20", Offset = "0x106220")]
    [TokenAttribute(Token = "0x20009B4")]
    public class ESSocialMatchApplyPulse : SystemBase, ISystemPauseWithGame, ISystemPostLoad, ISystemPostDestroy
    {
        [TokenAttribute(Token = "0x4002616")]
        [FieldOffsetAttribute(Offset = "0x18")]
        private Dictionary<int, SocialMatchmakingManagedSettings> _managedSettings;

        [TokenAttribute(Token = "0x60025AF")]
        [AddressAttribute(RVA = "0x152C770", Offset = "0x152B170", VA = "0x18152C770", Slot = "5")]
        protected override void OnCreate()
        {
        }

        [TokenAttribute(Token = "0x60025B0")]
        [AddressAttribute(RVA = "0x152C780", Offset = "0x152B180", VA = "0x18152C780", Slot = "14")]
        public void OnPostLoad()
        {
        }

        [TokenAttribute(Token = "0x60025B1")]
        [AddressAttribute(RVA = "0x152CAC0", Offset = "0x152B4C0", VA = "0x18152CAC0", Slot = "15")]
        public void OnPostDestroy()
        {
        }

        [TokenAttribute(Token = "0x60025B2")]
        [AddressAttribute(RVA = "0x152CB10", Offset = "0x152B510", VA = "0x18152CB10", Slot = "13")]
        protected override void OnUpdate()
        {
        }
    }
}
