/*
 * Holds the unmanaged runtime form of a task with two outcomes: a target entity plus separate
 * transitions for a true and a false result. TaskIsStudentOnCourse derives from TaskDefinition
 * over this struct, and its CreateBlittable fills one element by reference using the graph.
 * Because it is a buffer element, one entity can carry several such tasks.
 */
using Il2CppDummyDll;
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
[Token(Token = "0x20004E6")]
public struct EDBTaskIsStudentOnCourse : ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// Stored as an EntityBlittable rather than the managed DynamicEntity_Character held by
    /// TaskIsStudentOnCourse, because buffer elements must be unmanaged.
    /// </summary>
    [Token(Token = "0x4001361")]
    [FieldOffset(Offset = "0x0")]
    public EntityBlittable Target;

    /// <summary>
    /// Two transitions are kept so that a false result has its own branch instead of only a success
    /// path.
    /// </summary>
    [Token(Token = "0x4001362")]
    [FieldOffset(Offset = "0x10")]
    public TransitionBlittable TransitionTrue;

    [FieldOffset(Offset = "0x1C")]
    [Token(Token = "0x4001363")]
    public TransitionBlittable TransitionFalse;

    [Token(Token = "0x170001C9")]
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID
    {
        [Token(Token = "0x6000FA3")]
        [Address(RVA = "0x7E30F0", Offset = "0x7E1AF0", VA = "0x1807E30F0", Slot = "7")]
        get;
        [Token(Token = "0x6000FA4")]
        [Address(RVA = "0x7E3100", Offset = "0x7E1B00", VA = "0x1807E3100", Slot = "8")]
        set;
    }

    /// <summary>
    /// Always false and has no setter, matching the same property in EDBTaskIsRoomBuildCompletable.
    /// </summary>
    [Token(Token = "0x170001CA")]
    public bool KeepRunningIfComplete
    {
        [Token(Token = "0x6000FA5")]
        [Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
        get
        {
            return false;
        }
    }

    [Token(Token = "0x170001CB")]
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph
    {
        [Address(RVA = "0x7E2CB0", Offset = "0x7E16B0", VA = "0x1807E2CB0", Slot = "5")]
        [Token(Token = "0x6000FA6")]
        get;
        [Address(RVA = "0x7E2CC0", Offset = "0x7E16C0", VA = "0x1807E2CC0", Slot = "6")]
        [Token(Token = "0x6000FA7")]
        set;
    }

    /// <summary>
    /// The getter and setter come from IComponentTimer, but the timer is not serialized by Unity.
    /// </summary>
    [Token(Token = "0x170001CC")]
    [CreateProperty]
    public float UpdateTimer
    {
        [Token(Token = "0x6000FA8")]
        [Address(RVA = "0x7E3150", Offset = "0x7E1B50", VA = "0x1807E3150", Slot = "9")]
        get;
        [Address(RVA = "0x7E3160", Offset = "0x7E1B60", VA = "0x1807E3160", Slot = "10")]
        [Token(Token = "0x6000FA9")]
        set;
    }
}
