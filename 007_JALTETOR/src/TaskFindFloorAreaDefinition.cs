/*
 * Authoring-side, Unity-serialized definition of the floor-area search task, tied through
 * TaskDefinition to the EDBTaskFindFloorArea buffer element it fills in CreateBlittable.
 */
using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
  [Serializable]
  public class TaskFindFloorAreaDefinition : TaskDefinition<EDBTaskFindFloorArea>
  {
    /// <summary>
    /// SerializeReference makes Unity store this field by reference, so a subclass instance keeps
    /// its concrete type when serialized.
    /// </summary>
    [SerializeReference]
    public DynamicEntity_Location StoreFloorAreaTo;
    public SelectMethod Method;
    public FloorAreaInstance.Type Type;

    public override void CreateBlittable(
      ref EDBTaskFindFloorArea element,
      GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(
      GraphDefinition context,
      StateDefinition state,
      bool withRuntimeLog)
    {
    }
  }
}
