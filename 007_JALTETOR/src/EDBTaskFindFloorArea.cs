/*
 * Holds the runtime data of a floor-area search task as a dynamic buffer element, so one entity
 * can carry several such tasks, each with its own select method, area type, target entity, graph
 * index and update timer.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  [Serializable]
  public struct EDBTaskFindFloorArea : ITaskComponent, IBufferElementData, IComponentTimer
  {
    public SelectMethod Method;
    public FloorAreaInstance.Type Type;
    public EntityBlittable StoreFloorAreaTo;

    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }

    /// <summary>
    /// Fixed at false for every instance, so this task never reports that it should keep running
    /// once complete.
    /// </summary>
    public bool KeepRunningIfComplete => false;

    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }
  }
}
