/*
 * Serializable definition for the get-artefact-for-sale task; its single polymorphically
 * serialized item reference mirrors the StoreArtefact slot of EDBTaskGetArtefactForSale, which
 * CreateBlittable receives by reference with the graph.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskGetArtefactForSaleDefinition : TaskDefinition<EDBTaskGetArtefactForSale>
{
    [SerializeReference]
    public DynamicEntity_Item StoreArtefact;

    public override void CreateBlittable(ref EDBTaskGetArtefactForSale element, GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
