/*
 * Defines the serializable definition of a spawn-patient-ghost task, which holds a character
 * target. It also declares the hooks that fill an EDBTaskSpawnPatientGhost element and validate
 * the data.
 */
using System;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskSpawnPatientGhost : TaskDefinition<EDBTaskSpawnPatientGhost>
{
    /// <summary>
    /// SerializeReference makes Unity store this field by reference, so a derived character type or
    /// null can be saved.
    /// </summary>
    [SerializeReference]
    public DynamicEntity_Character Target;

    public override void CreateBlittable(ref EDBTaskSpawnPatientGhost element, GraphDefinition graph) { }
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
}
