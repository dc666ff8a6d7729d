/*
 * Buffer element for a get-artefact-for-sale task, holding one blittable entity slot for the
 * artefact plus the definition UID, graph index and update timer its interfaces require.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGetArtefactForSale : ITaskComponent, IBufferElementData, IComponentTimer
{
    public EntityBlittable StoreArtefact;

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
