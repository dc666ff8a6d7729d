/*
 * Stores one task's data as a dynamic buffer element: the transition to take on success, a room
 * value, identifiers for the task's definition and its place in the graph, and an update timer.
 * ESExecuteIsRoomBuildCompletable derives from ESExecuteTask over this type, and its Tick receives
 * one element by reference together with the control task and a transition.
 */
using Il2CppDummyDll;
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
[Token(Token = "0x20004E0")]
public struct EDBTaskIsRoomBuildCompletable : ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// Only a success transition is stored here, whereas EDBTaskIsStudentOnCourse keeps separate
    /// transitions for true and false.
    /// </summary>
    [Token(Token = "0x400134C")]
    [FieldOffset(Offset = "0x0")]
    public TransitionBlittable TransitionOnSuccess;

    /// <summary>
    /// Held as a plain int so the struct stays unmanaged, as a buffer element must be.
    /// </summary>
    [FieldOffset(Offset = "0x18")]
    [Token(Token = "0x4001350")]
    public int Room;

    /// <summary>
    /// [field: SerializeField] makes Unity serialize the auto-property's backing field, and
    /// [CreateProperty] exposes the property to Unity.Properties.
    /// </summary>
    [Token(Token = "0x170001C5")]
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID
    {
        [Address(RVA = "0x7E2FA0", Offset = "0x7E19A0", VA = "0x1807E2FA0", Slot = "7")]
        [Token(Token = "0x6000F8A")]
        get;
        [Token(Token = "0x6000F8B")]
        [Address(RVA = "0x7E2FB0", Offset = "0x7E19B0", VA = "0x1807E2FB0", Slot = "8")]
        set;
    }

    /// <summary>
    /// Fixed at false for every instance, and with no setter it can't be changed per task.
    /// </summary>
    [Token(Token = "0x170001C6")]
    public bool KeepRunningIfComplete
    {
        [Token(Token = "0x6000F8C")]
        [Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
        get
        {
            return false;
        }
    }

    [Token(Token = "0x170001C7")]
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph
    {
        [Token(Token = "0x6000F8D")]
        [Address(RVA = "0x7DF770", Offset = "0x7DE170", VA = "0x1807DF770", Slot = "5")]
        get;
        [Token(Token = "0x6000F8E")]
        [Address(RVA = "0x7E2A50", Offset = "0x7E1450", VA = "0x1807E2A50", Slot = "6")]
        set;
    }

    /// <summary>
    /// Carries [CreateProperty] but no [field: SerializeField], so unlike DefinitionUID and
    /// IdxInGraph its backing field is not serialized by Unity.
    /// </summary>
    [Token(Token = "0x170001C8")]
    [CreateProperty]
    public float UpdateTimer
    {
        [Address(RVA = "0x7E3010", Offset = "0x7E1A10", VA = "0x1807E3010", Slot = "9")]
        [Token(Token = "0x6000F8F")]
        get;
        [Address(RVA = "0x7E3020", Offset = "0x7E1A20", VA = "0x1807E3020", Slot = "10")]
        [Token(Token = "0x6000F90")]
        set;
    }
}
