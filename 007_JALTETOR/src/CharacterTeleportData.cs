/*
 * Value struct pairing a character ID with a float3 teleport destination.
 */
using Unity.Collections;
using MessagePack;
using CalviZa;
using BELLENO.Core.Serialisation;
using UnityEngine;
using Unity.Mathematics;

namespace JALTETOR
{
    public struct CharacterTeleportData
    {
        public int CharacterID;
        public float3 Destination;
    }
}
