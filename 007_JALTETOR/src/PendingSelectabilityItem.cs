/*
 * Pairs an item entity with the time left before its pending selectability change.
 */
using FMODUnity;
using I2.Loc;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Events;

namespace JALTETOR
{
    public class PendingSelectabilityItem
    {
        public Entity ItemEntity;
        public float TimeRemaining;
    }
}
