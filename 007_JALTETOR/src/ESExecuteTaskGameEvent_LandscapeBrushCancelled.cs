/*
 * Binds the generic task runner base to the landscape-brush-cancel task's buffer element and
 * definition types. The three protected members override hooks of ESExecuteTaskGameEvent_Base.
 * RegisterEvents and UnregisterEvents take the same GameEvents type and form a pair.
 * OnLandscapeBrushCancelled is the private handler whose only parameter is the landscaping Cancel
 * event.
 */
using Unity.Entities;
using Unity.Entities.CodeGeneratedJobForEach;
using Unity.Entities.Serialization;
using Unity.Properties;
using Unity.Properties.Adapters.Contravariant;
using UnityEngine;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BELLENO.Core;
using JALTETOR;
using JALTETOR.BuildEvents.Build.Landscaping;

namespace JALTETOR
{
    /// <summary>
    /// Runs graph tasks that wait for the player to cancel a landscaping brush. The per-task state
    /// is the EDBTaskGameEvent_LandscapeBrushCancelled buffer element and its definition is
    /// TaskGameEvent_LandscapeBrushCancelled.
    /// </summary>
    [global::Il2CppDummyDll.Token(Token = "0x2001388")]
    public class ESExecuteTaskGameEvent_LandscapeBrushCancelled : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_LandscapeBrushCancelled, TaskGameEvent_LandscapeBrushCancelled>
    {
        [global::Il2CppDummyDll.Token(Token = "0x60058B0")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D1210", Offset = "0x15CFC10", VA = "0x1815D1210", Slot = "18")]
        protected override void UpdateAll() { }

        /// <summary>
        /// Paired with UnregisterEvents, which receives the same GameEvents type; whatever is
        /// hooked up here needs the matching release there.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058B1")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D14F0", Offset = "0x15CFEF0", VA = "0x1815D14F0", Slot = "19")]
        protected override void RegisterEvents(BELLENO.Core.GameEvents gameEvents) { }

        [global::Il2CppDummyDll.Token(Token = "0x60058B2")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D1610", Offset = "0x15D0010", VA = "0x1815D1610", Slot = "20")]
        protected override void UnregisterEvents(BELLENO.Core.GameEvents gameEvents) { }

        /// <summary>
        /// Private and not an override, so it can be reached only from inside this class, such as
        /// through something wired up in RegisterEvents.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058B3")]
        [global::Il2CppDummyDll.Address(RVA = "0x15D1730", Offset = "0x15D0130", VA = "0x1815D1730")]
        void OnLandscapeBrushCancelled(JALTETOR.BuildEvents.Build.Landscaping.Cancel e) { }
    }
}
