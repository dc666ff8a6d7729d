/*
 * Serializable definition whose three polymorphically serialized references mirror the three
 * EntityBlittable slots of EDBTaskGetActivityInfo; CreateBlittable receives that element by
 * reference along with the graph definition.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGetActivityInfoDefinition : TaskDefinition<EDBTaskGetActivityInfo>
{
    [SerializeReference]
    public DynamicEntity StoreOwnerTo;

    [SerializeReference]
    public DynamicEntity_Location StoreRoomTo;

    [SerializeReference]
    public DynamicEntity_Activity StoreActivityTo;

    public override void CreateBlittable(ref EDBTaskGetActivityInfo element, GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
