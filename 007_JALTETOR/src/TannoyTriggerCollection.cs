/*
 * An asset that groups tannoy trigger definitions under one priority and one delay. Triggers uses
 * SerializeReference, so the list can hold instances of concrete subclasses of the abstract
 * definition type. TannoyConfig.TriggerDefinitions skips a null list and null entries.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR {
  [Il2CppDummyDll.TokenAttribute(Token = "0x20007C2")]
  public class TannoyTriggerCollection : ScriptableObjectWithID {
    [Il2CppDummyDll.TokenAttribute(Token = "0x4001E04")]
    [FieldOffset(Offset = "0x20")]
    public int Priority;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4001E05")]
    [FieldOffset(Offset = "0x24")]
    public float DelayBeforeNextAnnouncement;

    [SerializeReference]
    [Il2CppDummyDll.TokenAttribute(Token = "0x4001E06")]
    [FieldOffset(Offset = "0x28")]
    public List<TannoyTriggerDefinition> Triggers;

    /// <summary> Its triggers may fire as soon as the shorter cooldown has passed. </summary>
    public bool MinimumCooldown;

    public bool IsOtherSituation;
  }
}
