/*
 * Runtime buffer element for a show-offscreen-tracker task, holding blittable handles to the
 * tracked character and item, the task's definition UID and graph index, and a timer; it never
 * keeps running once complete.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Game;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
namespace JALTETOR;
[Serializable]
public struct EDBShowTaskOffscreenTracker : ITaskComponent, IBufferElementData, IComponentTimer
{
    public EntityBlittable TargetCharacter;

    public EntityBlittable TargetItem;

    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }

    public bool KeepRunningIfComplete => false;

    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }
}
