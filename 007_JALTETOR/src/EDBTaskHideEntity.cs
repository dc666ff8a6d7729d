/*
 * Buffer element holding one task's definition UID, its index in the graph and an update timer,
 * with the first two serialized by Unity.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskHideEntity : ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// Fixed at false for every instance of this task.
    /// </summary>
    public bool KeepRunningIfComplete => false;

    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }
    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    public float UpdateTimer { get; set; }
}
