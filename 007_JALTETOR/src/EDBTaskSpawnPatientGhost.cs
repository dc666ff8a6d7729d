/*
 * Defines a spawn-patient-ghost task entry that is stored as a dynamic buffer element. Each entry
 * pairs a blittable target with the task's definition UID, its index in the graph and a float
 * update timer.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Entities.Serialization;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Scripting;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Jobs;

namespace JALTETOR;

[Serializable]
public struct EDBTaskSpawnPatientGhost : ITaskComponent, IBufferElementData, IComponentTimer
{
    public EntityBlittable Target;

    /// <summary>
    /// Returns default, which is false for a bool.
    /// </summary>
    public bool KeepRunningIfComplete => default;

    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    /// <summary>
    /// Unlike the two properties above, this one has no SerializeField on its backing field, so
    /// Unity does not serialize it with the struct.
    /// </summary>
    [CreateProperty]
    public float UpdateTimer { get; set; }
}
