/*
 * Per-entity buffer element carrying one get-activity-info task's data: three blittable entity
 * slots for owner, room and activity, plus the definition UID, graph index and update timer its
 * interfaces require.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetActivityInfo : ITaskComponent, IBufferElementData, IComponentTimer
{
    public EntityBlittable StoreOwnerTo;
    public EntityBlittable StoreRoomTo;
    public EntityBlittable StoreActivityTo;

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
