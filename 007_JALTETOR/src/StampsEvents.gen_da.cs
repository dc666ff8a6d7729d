using Unity.Entities;
using Unity.Entities.CodeGeneratedJobForEach;
using Unity.Entities.Serialization;
using Unity.Properties;
using Unity.Properties.Adapters.Contravariant;
using UnityEngine;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BELLENO.Core;
using BELLENO.Core.Platform.Animation;
using BELLENO.Core.Editor;
using BELLENO.Core.Entities.SourceGenerated;
using BELLENO.Core.Reflection;
using BELLENO.Core.Serialization;
using JALTETOR;
using JALTETOR.BuildEvents.Build.Landscaping;
using JALTETOR.BuildEvents.Build.Scanning;
using JALTETOR.Entities;
using JALTETOR.Entities.Systems;
using JALTETOR.GOOSE;
using JALTETOR.StateMachine;
using JALTETOR.StateMachine.Actions.Conditions;
using JALTETOR.Utilities;
using BELLENO.Game.Abollo.Lane;
using BELLENO.Game.Core;
using BELLENO.Game.Core.Display.StaffPanel;
using BELLENO.Game.Core.Economy.Mutations;
using BELLENO.Game.Drama;
using BELLENO.Game.Drama.CutsceneEvents;
using BELLENO.Game.Metamap;
using BELLENO.Game.Metamap.Park.Wall;
using BELLENO.Game.Park;
using BELLENO.Game.Park.Map;
using BELLENO.Game.Park.Map.Water;
using BELLENO.Game.Park.Wall;
using JALTETOR.StateMachine.Actions;

namespace JALTETOR
{
    /// <summary>
    /// Graph task that waits for the player to open a staff member's CV. Its runtime state lives in
    /// EDBTaskGameEvent_OpenStaffCV.
    /// </summary>
    [System.Serializable]
    [global::Il2CppDummyDll.Token(Token = "0x2001392")]
    public class TaskGameEvent_OpenStaffCV : TaskGameEvent_Base<EDBTaskGameEvent_OpenStaffCV>
    {
        /// <summary>
        /// Restricts the task to CVs of one staff type. Because it is a public field on a
        /// serializable class, it is stored with the graph data.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x40050FC")]
        [global::Il2CppDummyDll.FieldOffset(Offset = "0x50")]
        public EStaffType StaffType;

        /// <summary>
        /// Checks this task's data, including StaffType, against the graph and state.
        /// withRuntimeLog selects whether problems are also logged at runtime.
        /// </summary>
        [global::Il2CppDummyDll.Token(Token = "0x60058DB")]
        [global::Il2CppDummyDll.Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "9")]
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog) { }
    }
}
