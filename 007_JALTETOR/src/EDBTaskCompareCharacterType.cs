/*
 * Runtime data for one character-type comparison task, stored as a dynamic buffer element with
 * timer support. It holds true and false transitions, a target entity and the character type to
 * test against.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskCompareCharacterType :
    ITaskComponent,
    IBufferElementData,
    IComponentTimer
{
    public TransitionBlittable TransitionTrue;

    public TransitionBlittable TransitionFalse;

    public EntityBlittable Target;

    public TaskCompareCharacterType.EType Type;

    /// <summary>
    /// Fixed at false for every element of this type.
    /// </summary>
    public bool KeepRunningIfComplete => false;

    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }
}
