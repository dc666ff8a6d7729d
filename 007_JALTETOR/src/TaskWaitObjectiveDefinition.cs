/*
 * Authoring definition for the wait-objective task that derives from TaskDefinition for
 * EDBTaskWaitObjective elements. It holds a serialized time value and a localised description, and
 * overrides the steps that build the element, validate the data, save and restore.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BSerializeForField = CalviZa.BenFlagAttribute;

namespace JALTETOR
{
  [Serializable]
  public class TaskWaitObjectiveDefinition : TaskDefinition<EDBTaskWaitObjective>
  {
    public override void CreateBlittable(ref EDBTaskWaitObjective element, GraphDefinition graph) { }
    public override List<StaticString> GetEvents() { return null; }
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    protected override void RestoreSaveDataInternal(ref EDBTaskWaitObjective element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters) { }
    protected override ITaskSaveData SaveInternal(in EDBTaskWaitObjective element) { return null; }
    /// <summary>
    /// SerializeReference makes Unity store the StaticFloat by reference, so the field can hold a
    /// subclass instance.
    /// </summary>
    [SerializeReference]
    public StaticFloat Time;
    public LocalisedString Description;
  }
}
