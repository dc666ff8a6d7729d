/*
 * Buffer element for one ignore-late task: a boolean Value plus the definition id, graph index and
 * update timer its interfaces require.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskIgnoreLate : ITaskComponent, IBufferElementData, IComponentTimer
{
    public bool Value;

    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }

    /// <summary>
    /// Always false, the default of bool.
    /// </summary>
    public bool KeepRunningIfComplete => default;

    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }
}
