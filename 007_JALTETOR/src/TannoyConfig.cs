/*
 * Holds tannoy timing settings and an array of trigger collections, and flattens those collections
 * into one sequence of definitions. The flattening runs lazily: a definition's Collection
 * back-reference is set only when enumeration reaches it. Collection is not serialized, so it must
 * be filled by enumerating TriggerDefinitions before it is read.
 */
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR {
  [Il2CppDummyDll.TokenAttribute(Token = "0x20007BB")]
  public class TannoyConfig : ScriptableObjectWithID {
    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DE6")]
    [FieldOffset(Offset = "0x20")]
    public int NumTriggersProcessedPerUpdate;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DE7")]
    [FieldOffset(Offset = "0x24")]
    public float DelayBeforeNextAnnouncement;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DE8")]
    [FieldOffset(Offset = "0x28")]
    public float DelayBeforeNextUrgentAnnouncement;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DE9")]
    [FieldOffset(Offset = "0x2C")]
    public float DelayAfterDJ;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4001DEA")]
    [FieldOffset(Offset = "0x30")]
    public TannoyTriggerCollection[] Collections;

    public float TriggerCooldown;

    public float UrgentTriggerCooldown;

    public float UrgentTriggerMinimumSilence;

    /// <summary>
    /// Every trigger definition of every collection, each pointed at the collection that holds it.
    /// </summary>
    public System.Collections.Generic.IEnumerable<TannoyTriggerDefinition> TriggerDefinitions {
      get {
        // A null array yields an empty sequence rather than throwing; null collections, null lists
        // and null entries are skipped below.
        if (Collections == null) yield break;
        foreach (TannoyTriggerCollection collection in Collections) {
          if (collection == null || collection.Triggers == null) continue;
          foreach (TannoyTriggerDefinition definition in collection.Triggers) {
            if (definition == null) continue;
            // A definition object held by two collections ends up pointing at whichever one was
            // enumerated last, and stopping the enumeration early leaves later definitions unset.
            definition.Collection = collection;
            yield return definition;
          }
        }
      }
    }
  }
}
