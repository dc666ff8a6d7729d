/*
 * Unity ECS system with a Burst-compiled update that holds an unmanaged hash map of matchmaking
 * settings keyed by int, plus a per-instance float. It also exposes a static list of pulse
 * matches, which other code can reach through the class name without a reference to the system.
 */
using Il2CppDummyDll;
using BELLENO.Core;
using static BELLENO.Core.Platform;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    [AttributeAttribute(Name = "UpdateBeforeAttribute", RVA = "0x106BD0", Offset = "0x1061D0")]
    [TokenAttribute(Token = "0x20009AF")]
    public class ESSocialMatchPulse : SystemBase, ISystemPauseWithGame, ISystemPostLoad
    {
        [TokenAttribute(Token = "0x40025F9")]
        private const float _updateTimeThreshold = 0.25f;

        [TokenAttribute(Token = "0x40025FA")]
        [FieldOffsetAttribute(Offset = "0x18")]
        private float _deltaTime;

        [TokenAttribute(Token = "0x40025FB")]
        [FieldOffsetAttribute(Offset = "0x20")]
        private NativeHashMap<int, SocialMatchmakingSettings> _settings;

        [TokenAttribute(Token = "0x40025FC")]
        [FieldOffsetAttribute(Offset = "0x0")]
        public static NativeList<SocialMatchByPulse> PulseMatches;

        [TokenAttribute(Token = "0x60025A1")]
        [AddressAttribute(RVA = "0x152CE30", Offset = "0x152B830", VA = "0x18152CE30", Slot = "5")]
        protected override void OnCreate()
        {
        }

        [TokenAttribute(Token = "0x60025A2")]
        [AddressAttribute(RVA = "0x152CF50", Offset = "0x152B950", VA = "0x18152CF50", Slot = "14")]
        public void OnPostLoad()
        {
        }

        [TokenAttribute(Token = "0x60025A3")]
        [AddressAttribute(RVA = "0x152D2B0", Offset = "0x152BCB0", VA = "0x18152D2B0", Slot = "9")]
        protected override void OnDestroy()
        {
        }

        [TokenAttribute(Token = "0x60025A4")]
        [AddressAttribute(RVA = "0x152D340", Offset = "0x152BD40", VA = "0x18152D340", Slot = "13")]
        [AttributeAttribute(Name = "BurstCompileAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
        protected override void OnUpdate()
        {
        }
    }
}
