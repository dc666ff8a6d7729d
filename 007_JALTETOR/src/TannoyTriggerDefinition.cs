/*
 * An abstract, serializable description of one tannoy trigger, made of an audio event, a delay and
 * a type. Each subclass turns it into a live trigger through Create, which is given the owning
 * collection.
 */
using System;
using Il2CppDummyDll;

namespace JALTETOR {
  [Il2CppDummyDll.TokenAttribute(Token = "0x20007BE")]
  [Serializable]
  public abstract class TannoyTriggerDefinition {
    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DFD")]
    [FieldOffset(Offset = "0x10")]
    public string AudioEvent;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DFE")]
    [FieldOffset(Offset = "0x18")]
    public float DelayBeforeNextAnnouncement;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6001ABB")]
    public abstract TannoyTrigger Create(TannoyTriggerCollection collection);

    public TannoyDefType DefType;

    /// <summary> The collection that holds this definition. </summary>
    [System.NonSerialized]
    public TannoyTriggerCollection Collection;
  }
}
