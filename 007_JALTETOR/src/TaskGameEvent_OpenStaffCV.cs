/*
 * Declares the serializable definition for the OpenStaffCV graph task. It binds TaskGameEvent_Base
 * to the EDBTaskGameEvent_OpenStaffCV buffer element and adds one public setting, StaffType.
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
    [System.Serializable]
    [global::Il2CppDummyDll.Token(Token = "0x2001392")]
    public class TaskGameEvent_OpenStaffCV : TaskGameEvent_Base<EDBTaskGameEvent_OpenStaffCV>
    {
        /// <summary>
        /// A public field on a [Serializable] class, so Unity serializes it with the definition
        /// without an extra attribute; its values come from EStaffType.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x40050FC")]
        [global::Il2CppDummyDll.FieldOffset(Offset = "0x50")]
        public EStaffType StaffType;

        /// <summary>
        /// Overrides the same validation hook as the other task definitions; StaffType is the only
        /// field this class adds.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058DB")]
        [global::Il2CppDummyDll.Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "9")]
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog) { }
    }
}
